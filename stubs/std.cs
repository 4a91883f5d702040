// Stand-in for outside code that src/Module1.cs calls: the C runtime's memory functions and the
// C++ standard library pieces (std::string, std::list, the tree node and its pair value, the
// std::vector machinery), written from their callers. Layouts (32-bit) are set down here once.
using System;
using System.Runtime.InteropServices;

namespace std
{
    // std::string, 28 bytes (cke's stride): text at +0 (nul-terminated, on the heap; 0 when never set), size at +4
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ap { }
    // functor holding a function pointer that is called with a std::string (cnq)
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct aq { }
    // list iterator: a node pointer
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct aw { }
    // vector<bec::MenuItem>: first +0, last +4, end +8, allocator +12
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct js { }
    internal struct kv { }
    internal struct lb { }
    internal struct lr { }
    internal struct lk { internal struct _Node { } }
    internal struct jw { }
    internal struct li { }
    internal struct lu { }
    internal struct lt { internal struct _Node { } }
    internal struct le { }
    internal struct ng { }
    internal struct ms { internal struct _Node { } }
    internal struct nd { }
    internal struct no { }
    internal struct nl { }
    internal struct nj { }
    internal struct nh { internal struct _Node { } }
    internal struct ni { }
    internal struct bx { }
    internal struct ax { }
    internal struct nw { }
    internal struct mf { }
    internal struct mc { }
    internal struct kn { }
    internal struct dd { }
    internal struct az { }
    internal struct ne { }
    internal struct pw { }
    internal struct ps { }
    internal struct kz { }
    internal struct pt { }
    internal struct qa { }
    internal struct qc { }
    internal struct pu { }
    internal struct pv { }
    internal struct ao { }
    internal struct py { }
    internal struct _Container_base0 { }
    internal struct _Iterator_base0 { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }
}

internal partial class Module1
{
    // allocations made by @new and not yet freed by delete
    internal static int nal;

    // operator new: count bytes, zeroed
    internal static unsafe void* @new(uint _Count)
    {
        byte* p = (byte*)Marshal.AllocHGlobal((int)_Count);
        for (uint i = 0; i < _Count; i++)
            p[i] = 0;
        nal++;
        return p;
    }

    internal static unsafe void delete(void* _Ptr)
    {
        if (_Ptr == null)
            return;
        Marshal.FreeHGlobal((IntPtr)_Ptr);
        nal--;
    }

    internal static unsafe void* memmove(void* _Dest, void* _Src, uint _Count)
    {
        byte* d = (byte*)_Dest, s = (byte*)_Src;
        if (d < s)
            for (uint i = 0; i < _Count; i++)
                d[i] = s[i];
        else
            for (uint i = _Count; i-- > 0;)
                d[i] = s[i];
        return _Dest;
    }

    // std::string::npos
    internal const uint zl = 0xFFFFFFFFu;

    internal static unsafe uint bxo(std.ap* a)
    {
        return *(uint*)((byte*)a + 4);
    }

    internal static unsafe uint bxx(std.ap* a)
    {
        return bxo(a);
    }

    internal static unsafe sbyte* bxs(std.ap* a)
    {
        return *(sbyte**)a;
    }

    internal static unsafe uint bxr(std.ap* a, sbyte _Ch, uint _Off)
    {
        for (uint i = _Off; i < bxo(a); i++)
            if (bxs(a)[i] == _Ch)
                return i;
        return zl;
    }

    internal static unsafe void bxu(std.ap* a)
    {
        delete(*(void**)a);
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
    }

    // assign: a holds a copy of _Count bytes at _Ptr, which may be a's own text
    internal static unsafe void bxa(std.ap* a, sbyte* _Ptr, uint _Count)
    {
        sbyte* text = (sbyte*)@new(_Count + 1u);
        memmove(text, _Ptr, _Count);
        bxu(a);
        *(sbyte**)a = text;
        *(uint*)((byte*)a + 4) = _Count;
    }

    // std::list (jw): head node at +0 (next +0, prev +4), size at +4; a node: next +0, prev +4, std::string +8
    internal static unsafe void clq(std.jw* a)
    {
        int* head = (int*)@new(8u);
        head[0] = head[1] = (int)head;
        *(int**)a = head;
    }

    // insert before _Where a node that takes over *_Val's text
    internal static unsafe void clo(std.jw* a, std.li* b, std.aw _Where, std.ap* _Val)
    {
        int next = *(int*)&_Where;
        int prev = *ced(next);
        byte* node = (byte*)@new(36u);
        *(int*)node = next;
        *(int*)(node + 4) = prev;
        *(std.ap*)(node + 8) = *_Val;
        *_Val = default(std.ap);
        *chu(prev) = (int)node;
        *ced(next) = (int)node;
        *(int*)((byte*)a + 4) += 1;
        *(int*)b = (int)node;
    }

    internal static unsafe std.ap* bwk(std.ap* _Val)
    {
        return _Val;
    }

    internal static unsafe int* chu(int _Pnode)
    {
        return (int*)_Pnode;
    }

    internal static unsafe int* cdu(int _Pnode)
    {
        return chu(_Pnode);
    }

    internal static unsafe int* cec(int _Pnode)
    {
        return chu(_Pnode);
    }

    internal static unsafe int* ced(int _Pnode)
    {
        return (int*)_Pnode + 1;
    }

    // tree node (nh._Node): left +0, parent +4, right +8, value nd +12, colour +52, is-nil +53
    internal static unsafe std.nh._Node* cju(std.nj* a, uint _Count)
    {
        return (std.nh._Node*)@new(_Count * 56u);
    }

    internal static unsafe int* cih(std.nh._Node* _Pnode)
    {
        return (int*)_Pnode;
    }

    internal static unsafe int* cii(std.nh._Node* _Pnode)
    {
        return (int*)_Pnode + 1;
    }

    internal static unsafe int* cij(std.nh._Node* _Pnode)
    {
        return (int*)_Pnode + 2;
    }

    internal static unsafe sbyte* cif(std.nh._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 52;
    }

    internal static unsafe sbyte* cig(std.nh._Node* _Pnode)
    {
        return (sbyte*)_Pnode + 53;
    }

    // pair nd, 40 bytes: first (dd, 12 plain bytes) +0, second (az, a std::string) +12
    internal static unsafe void cny(std.ne* a, std.dd* _Val1, std.az* _Val2)
    {
        memmove(a, _Val1, 12u);
        *(std.ap*)((byte*)a + 12) = default(std.ap);
        bxa((std.ap*)((byte*)a + 12), bxs((std.ap*)_Val2), bxx((std.ap*)_Val2));
    }

    internal static unsafe void cnj(std.no* a, std.nd* _Pdest, std.nd* _Src)
    {
        cnu(_Pdest, _Src);
    }

    internal static unsafe void cho(std.nd* a)
    {
        bxu((std.ap*)((byte*)a + 12));
    }

    // vector<bec::MenuItem>: the items are moved to new storage bit for bit, so the old storage is only freed
    internal static unsafe void cpq(std.js* a, uint _Count)
    {
        bec.MenuItem* ptr = cpz((std.kz*)((byte*)a + 12), _Count);
        uint size = cpt(a);
        cqp(a, *(bec.MenuItem**)a, *(bec.MenuItem**)((byte*)a + 4), ptr);
        delete(*(void**)a);
        *(int*)((byte*)a + 8) = (int)ptr + (int)(_Count * 136u);
        *(int*)((byte*)a + 4) = (int)ptr + (int)(size * 136u);
        *(bec.MenuItem**)a = ptr;
    }

    internal static unsafe void cpw(std.js* a)
    {
        throw new InvalidOperationException("vector<T> too long");
    }

    internal static unsafe bec.MenuItem* cqq(uint _Count, bec.MenuItem* a)
    {
        return (bec.MenuItem*)@new(_Count * 136u);
    }

    internal static unsafe void cqr(std.kz* a, bec.MenuItem* _Pdest, bec.MenuItem* _Src)
    {
        eay(_Pdest, _Src);
    }

    internal static unsafe bec.MenuItem* crq(bec.MenuItem* _First, bec.MenuItem* _Last, bec.MenuItem* _Dest, std.kz* _Al, bec.MenuItem* a, std._Nonscalar_ptr_iterator_tag b)
    {
        uint count = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, count);
        return (bec.MenuItem*)((byte*)_Dest + count);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag ctl(bec.MenuItem* a, bec.MenuItem* b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static unsafe void ccg(std.kz* a, std.kz* b)
    {
    }

    internal static unsafe void btj(std._Iterator_base0* a, std._Container_base0* b)
    {
    }

    internal static unsafe void dwl(std._Container_base0* a)
    {
    }
}
