// This program's own bec:: types and the members of theirs that src/Module1.cs calls.
using System.Runtime.InteropServices;

namespace bec
{
    // caption +0, shortcut +28, name +56, internal name +84 (std::string each), type +112,
    // enabled +116, checked +117, sub-items +120 (vector<MenuItem>)
    [StructLayout(LayoutKind.Sequential, Size = 136)] internal struct MenuItem { }
    // icon +0, alt icon +4, caption +8, name +36, command +64, tooltip +92 (std::string each),
    // type +120, enabled +124, checked +125
    internal struct ToolbarItem { }
    // a node's path in a tree: pointer to its ints
    internal struct NodeId { }
}

internal struct GrtThreadedTask { }

internal partial class Module1
{
    internal static unsafe void eaz(bec.MenuItem* a, bec.MenuItem* _Right)
    {
        for (int i = 0; i < 112; i += 28)
            bxa((std.ap*)((byte*)a + i), bxs((std.ap*)((byte*)_Right + i)), bxx((std.ap*)((byte*)_Right + i)));
        *(int*)((byte*)a + 112) = *(int*)((byte*)_Right + 112);
        *(short*)((byte*)a + 116) = *(short*)((byte*)_Right + 116);
        std.js items = default(std.js);
        for (byte* p = *(byte**)((byte*)_Right + 120); p != *(byte**)((byte*)_Right + 124); p += 136)
            cow(&items, (bec.MenuItem*)p);
        eaw((std.js*)((byte*)a + 120));
        *(std.js*)((byte*)a + 120) = items;
    }

    // copy-constructs at a
    internal static unsafe void eay(bec.MenuItem* a, bec.MenuItem* _Right)
    {
        *a = default(bec.MenuItem);
        eaz(a, _Right);
    }

    internal static unsafe void eax(bec.MenuItem* a)
    {
        for (int i = 0; i < 112; i += 28)
            bxu((std.ap*)((byte*)a + i));
        eaw((std.js*)((byte*)a + 120));
    }

    // destroys a vector<MenuItem>'s items and frees its storage
    internal static unsafe void eaw(std.js* a)
    {
        for (byte* p = *(byte**)a; p != *(byte**)((byte*)a + 4); p += 136)
            eax((bec.MenuItem*)p);
        delete(*(void**)a);
    }

    internal static unsafe void eba(bec.ToolbarItem* a)
    {
        for (int i = 8; i < 120; i += 28)
            bxu((std.ap*)((byte*)a + i));
    }

    internal static unsafe void dxz(bec.NodeId* a)
    {
        delete(*(void**)a);
    }
}
