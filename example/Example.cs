// Example: turns the text given on the command line into a native std::string and prints what
// ctb makes of it, then appends two menu items to a vector<bec::MenuItem> and prints their captions.
using System;
using System.Text;
using static Module1;

internal static unsafe class Example
{
    static std.ap* Str(void* at, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        fixed (byte* p = bytes)
            bxa((std.ap*)at, (sbyte*)p, (uint)bytes.Length);
        return (std.ap*)at;
    }

    static void Main(string[] args)
    {
        Console.WriteLine(ctb(Str(@new(28u), string.Join(" ", args))));
        std.js* menu = (std.js*)@new(16u);
        bec.MenuItem* item = (bec.MenuItem*)@new(136u);
        cow(menu, (bec.MenuItem*)Str(item, "Open"));
        cow(menu, (bec.MenuItem*)Str(item, "Save"));
        for (bec.MenuItem* it = *(bec.MenuItem**)menu; it != *(bec.MenuItem**)((byte*)menu + 4); it++)
            Console.WriteLine(ctb((std.ap*)it));
    }
}
