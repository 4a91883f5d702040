/*
 * Low-level pointer helpers that build, copy, walk and tear down container storage, and copy Boost
 * function, signal and shared-pointer objects, by fixed byte offsets. Dynamic arrays are handled
 * as three words at offsets 0, 4 and 8 (start, end of used elements, end of capacity), with the
 * allocator at offset 12. cow appends to such an array of 136-byte MenuItem records and grows it
 * through cpk and cpv, while cor and cot free NodeId and ToolbarItem arrays. Many methods are thin
 * forwarders or tag-dispatch pairs, where a dummy tag argument picks the overload that does the
 * work. ctb turns a byte string into a .NET string.
 */
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module1
{
    /// <summary>
    /// Gets a tag value from cln and passes it to the four-argument overload, which walks the range
    /// and tears down each element.
    /// </summary>
    internal static unsafe void cke(std.ap* _First, std.ap* _Last, std.kv* _Al)
    {
        cke(_First, _Last, _Al, cln(_First, _Last));
    }

    /// <summary>
    /// Gets a tag value from clm, which picks the memmove-based overload, so ints are copied as one
    /// block rather than one at a time.
    /// </summary>
    internal static unsafe int* ckf(int* _First, int* _Last, int* _Dest)
    {
        return ckf(_First, _Last, _Dest, clm(_First, _Dest));
    }

    /// <summary>
    /// Tag-dispatches to the scalar overload, whose body is empty.
    /// </summary>
    internal static unsafe void ckg(int* _First, int* _Last, std.lb* _Al)
    {
        ckg(_First, _Last, _Al, clm(_First, _Last));
    }

    internal static unsafe void cki(std.kv* _Alval, std.ap* _Pdest)
    {
        clc(_Alval, _Pdest);
    }

    internal static unsafe void ckj(std.lr* _Alval, std.lk._Node* _Pdest)
    {
        cld(_Alval, _Pdest);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ckk(std.kv* a, std.kv* b)
    {
        return true;
    }

    /// <summary>
    /// Calls clo with the converted value from bwk, then returns the caller's b so that calls can
    /// be chained.
    /// </summary>
    internal static unsafe std.li* ckl(std.jw* a, std.li* b, std.aw _Where, std.ap* _Val)
    {
        clo(a, b, _Where, bwk(_Val));
        return b;
    }

    internal static unsafe std.lr* ckm(std.lr* a, std.kv* b)
    {
        return a;
    }

    internal static unsafe void cko(std.lu* _Alval, std.lt._Node* _Pdest)
    {
        clh(_Alval, _Pdest);
    }

    internal static unsafe std.lu* ckp(std.lu* a, std.le* b)
    {
        return a;
    }

    internal static unsafe void ckr(std.ng* _Alval, std.ms._Node* _Pdest)
    {
        cle(_Alval, _Pdest);
    }

    internal static unsafe std.nd* cks(std.nd* _Val)
    {
        return _Val;
    }

    internal static unsafe void ckt(std.no* _Alval, std.nd* _Pdest)
    {
        clg(_Alval, _Pdest);
    }

    internal static unsafe std.ng* ckv(std.ng* a, std.nl* b)
    {
        return a;
    }

    internal static unsafe std.nj* cky(std.nj* a, std.no* b)
    {
        return a;
    }

    /// <summary>
    /// Copies the first 4-byte word of x into a, then runs cdo on a.
    /// </summary>
    internal static unsafe boost.exception_detail.kb* cac(boost.exception_detail.kb* a, boost.exception_detail.kb* x)
    {
        *(int*)a = *(int*)x;
        cdo(a);
        return a;
    }

    internal static unsafe void clc(std.kv* a, std.ap* _Ptr)
    {
        clt(_Ptr);
    }

    internal static unsafe void cld(std.lr* a, std.lk._Node* _Ptr)
    {
        clu(_Ptr);
    }

    internal static unsafe void cle(std.ng* a, std.ms._Node* _Ptr)
    {
        clv(_Ptr);
    }

    /// <summary>
    /// Gets one node from cju, using the object 12 bytes into a, with a count of 1. Each of the
    /// three fields reached through cih, cii and cij gets the int stored 4 bytes into a, and the
    /// two fields reached through cif and cig are set to 0.
    /// </summary>
    internal static unsafe std.nh._Node* clf(std.ni* a)
    {
        std.nh._Node* node = cju((std.nj*)((byte*)a + 12), 1u);
        *cih(node) = *(int*)((byte*)a + 4);
        *cii(node) = *(int*)((byte*)a + 4);
        *cij(node) = *(int*)((byte*)a + 4);
        *cif(node) = 0;
        *cig(node) = 0;
        return node;
    }

    internal static unsafe void clg(std.no* a, std.nd* _Ptr)
    {
        clw(_Ptr);
    }

    internal static unsafe void clh(std.lu* a, std.lt._Node* _Ptr)
    {
        clx(_Ptr);
    }

    /// <summary>
    /// Runs bqf on the function_base part of a before cni stores f, so a is set up before it takes
    /// the functor.
    /// </summary>
    internal static unsafe boost.kp* clk(boost.kp* a, std.aq f, int __unnamed001)
    {
        bqf((boost.function_base*)a);
        cni(a, f);
        return a;
    }

    /// <summary>
    /// Returns only an empty tag; its type alone chooses the scalar overload.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag clm(int* a, int* b)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag cln(std.ap* a, std.ap* b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Steps _First 28 bytes at a time until it equals _Last, calling cki on each element. _Last
    /// must lie an exact multiple of 28 bytes past _First, or the loop never reaches it.
    /// </summary>
    internal static unsafe void cke(std.ap* _First, std.ap* _Last, std.kv* _Al, std._Nonscalar_ptr_iterator_tag a)
    {
        for (; _First != _Last; _First = (std.ap*)((byte*)_First + 28))
            cki(_Al, _First);
    }

    /// <summary>
    /// Element count times 4 gives the byte length. For example, 3 ints give 12 bytes and a return
    /// of _Dest + 3, one past the last copied int. memmove still copies correctly when the source
    /// and destination overlap.
    /// </summary>
    internal static unsafe int* ckf(int* _First, int* _Last, int* _Dest, std._Scalar_ptr_iterator_tag v3)
    {
        int count = (int)(_Last - _First);
        memmove(_Dest, _First, (uint)(count * 4));
        return _Dest + count;
    }

    internal static unsafe void ckg(int* _First, int* _Last, std.lb* _Al, std._Scalar_ptr_iterator_tag v3)
    {
    }

    internal static unsafe std.nd* clr(std.nd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void cls(std.no* _Alval, std.nd* _Pdest, std.nd* _Src)
    {
        cnj(_Alval, _Pdest, clr(_Src));
    }

    /// <summary>
    /// Passes flag 0, so cma runs the cleanup through bxu but does not release the memory; the
    /// storage stays with its owner.
    /// </summary>
    internal static unsafe void clt(std.ap* _Ptr)
    {
        cma(_Ptr, 0u);
    }

    internal static unsafe void clu(std.lk._Node* _Ptr)
    {
        cmb(_Ptr, 0u);
    }

    internal static unsafe void clv(std.ms._Node* _Ptr)
    {
        cmc(_Ptr, 0u);
    }

    internal static unsafe void clw(std.nd* _Ptr)
    {
        cmd(_Ptr, 0u);
    }

    internal static unsafe void clx(std.lt._Node* _Ptr)
    {
    }

    /// <summary>
    /// Bit 0 of b decides whether a is also freed with delete after bxu cleans it up. Either way
    /// the same pointer is returned. cmb, cmc, cmd, cok, cov, csb and csc follow the same pattern.
    /// </summary>
    internal static unsafe void* cma(std.ap* a, uint b)
    {
        bxu(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    internal static unsafe void* cmb(std.lk._Node* a, uint b)
    {
        cmg(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    internal static unsafe void* cmc(std.ms._Node* a, uint b)
    {
        cmh(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    internal static unsafe void* cmd(std.nd* a, uint b)
    {
        cho(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    /// <summary>
    /// Runs bxu on the payload that starts 8 bytes into the node.
    /// </summary>
    internal static unsafe void cmg(std.lk._Node* a)
    {
        bxu((std.ap*)((byte*)a + 8));
    }

    internal static unsafe void cmh(std.ms._Node* a)
    {
        cmi((boost.me*)((byte*)a + 8));
    }

    internal static unsafe void cmi(boost.me* a)
    {
        bup((boost.detail.shared_count*)((byte*)a + 4));
    }

    /// <summary>
    /// Replaces the iterator's stored pointer with the one chu returns for it, moving the iterator
    /// in place. cmm, cmo and cmp do the same through cdu, cec and ced.
    /// </summary>
    internal static unsafe std.bx* cmk(std.bx* a)
    {
        *(int*)a = *chu(*(int*)a);
        return a;
    }

    internal static unsafe std.aw* cmm(std.aw* a)
    {
        *(int*)a = *cdu(*(int*)a);
        return a;
    }

    /// <summary>
    /// Reads the node pointer held in the iterator and returns its value part through cmz.
    /// </summary>
    internal static unsafe std.nw* cmn(std.ax* a)
    {
        return cmz(*(std.lt._Node**)a);
    }

    internal static unsafe std.ax* cmo(std.ax* a)
    {
        *(int*)a = *cec(*(int*)a);
        return a;
    }

    internal static unsafe std.ax* cmp(std.ax* a)
    {
        *(int*)a = *ced(*(int*)a);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cmq(std.ax* a, std.ax* _Right)
    {
        return !cna(a, _Right);
    }

    /// <summary>
    /// The value is stored 8 bytes past the start of the node.
    /// </summary>
    internal static unsafe std.nw* cmz(std.lt._Node* _Pnode)
    {
        return (std.nw*)((byte*)_Pnode + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cna(std.ax* a, std.ax* _Right)
    {
        // Two iterators are equal only when their first words, the stored node pointers, are the
        // same.
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe std.lt._Node* cnb(std.mf* a)
    {
        return *(std.lt._Node**)a;
    }

    internal static unsafe uint cnc(std.mc* a)
    {
        return cne((std.nl*)((byte*)a + 9));
    }

    internal static unsafe uint cnd(std.kn* a)
    {
        return cnf((std.le*)((byte*)a + 9));
    }

    /// <summary>
    /// Returns its fixed constant. Because that constant is positive, the comparison never picks 1.
    /// cnf does the same.
    /// </summary>
    internal static unsafe uint cne(std.nl* a)
    {
        uint count = 536870911u;
        return 0u < count ? count : 1u;
    }

    internal static unsafe uint cnf(std.le* a)
    {
        uint count = 536870911u;
        return 0u < count ? count : 1u;
    }

    internal static unsafe boost.me* cnk(boost.me* _Val)
    {
        return _Val;
    }

    internal static unsafe void cnl(std.nl* _Alval, boost.me* _Pdest, boost.me* _Src)
    {
        cnn(_Alval, _Pdest, cnv(_Src));
    }

    internal static unsafe std.nw* cnm(std.nw* _Val)
    {
        return _Val;
    }

    internal static unsafe void cnn(std.nl* a, boost.me* _Ptr, boost.me* _Val)
    {
        cnw(_Ptr, _Val);
    }

    /// <summary>
    /// The functor is stored inside the buffer itself, so the buffer address is cast and invoked
    /// with a0 through cnq.
    /// </summary>
    internal static unsafe void cnp(boost.detail.function.function_buffer* function_obj_ptr, std.ap* a0)
    {
        std.aq* functor = (std.aq*)function_obj_ptr;
        cnq(functor, a0);
    }

    internal static unsafe void cnr(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.mpl.ci __unnamed003)
    {
        cns(in_buffer, out_buffer, op);
    }

    /// <summary>
    /// Passes the start of _Right and the part 12 bytes into _Right to cny, which fills a.
    /// </summary>
    internal static unsafe std.nd* cnu(std.nd* a, std.nd* _Right)
    {
        cny((std.ne*)a, (std.dd*)_Right, (std.az*)((byte*)_Right + 12));
        return a;
    }

    internal static unsafe boost.me* cnv(boost.me* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the first word, then calls brc on the counts at offset 4 of both objects, so a ends
    /// up sharing b's count object. coj, cop and cqb use the same two steps.
    /// </summary>
    internal static unsafe boost.me* cnx(boost.me* a, boost.me* b)
    {
        *(int*)a = *(int*)b;
        brc((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)b + 4));
        return a;
    }

    internal static unsafe std.az* cob(std.az* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aq* coc(std.aq* v, int __unnamed001)
    {
        return v;
    }

    /// <summary>
    /// The holder stores v by pointer at offset 0, and coe reads it back from there.
    /// </summary>
    internal static unsafe boost.detail.oa* cod(boost.detail.oa* a, std.aq* v)
    {
        *(std.aq**)a = v;
        return a;
    }

    internal static unsafe std.aq* coe(boost.detail.oa* a)
    {
        return *(std.aq**)a;
    }

    internal static unsafe void coi(boost.jg* a)
    {
        bup((boost.detail.shared_count*)((byte*)a + 4));
    }

    internal static unsafe boost.jg* coj(boost.jg* a, boost.jg* b)
    {
        *(int*)a = *(int*)b;
        brc((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)b + 4));
        return a;
    }

    internal static unsafe void* cok(boost.signals2.connection* a, uint b)
    {
        bve(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    internal static unsafe GrtThreadedTask* com(boost.jx* a)
    {
        return *(GrtThreadedTask**)a;
    }

    internal static unsafe boost.at* cop(boost.at* a, boost.at* b)
    {
        *(int*)a = *(int*)b;
        brc((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)b + 4));
        return a;
    }

    /// <summary>
    /// When the start pointer is non-null, cor runs dwl, tears down each NodeId in [start, used
    /// end), then frees the block. The capacity in elements is the byte span divided by 4 (&gt;&gt;
    /// 2); for example, 16 bytes gives 4. All three pointers are zeroed afterwards, so a second
    /// call sees a null start and frees nothing.
    /// </summary>
    internal static unsafe void cor(std.ao* a)
    {
        if (*(int*)a != 0)
        {
            dwl((std._Container_base0*)a);
            cpb(a, *(bec.NodeId**)a, *(bec.NodeId**)((byte*)a + 4));
            cpc((std.py*)((byte*)a + 12), *(bec.NodeId**)a, (uint)((*(int*)((byte*)a + 8) - *(int*)a) >> 2));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe void cos(std.pu* a)
    {
    }

    /// <summary>
    /// Same sequence as cor for 128-byte ToolbarItem elements (&gt;&gt; 7). For example, a 384-byte
    /// span gives a capacity of 3.
    /// </summary>
    internal static unsafe void cot(std.pt* a)
    {
        if (*(int*)a != 0)
        {
            dwl((std._Container_base0*)a);
            cpd(a, *(bec.ToolbarItem**)a, *(bec.ToolbarItem**)((byte*)a + 4));
            cpe((std.qa*)((byte*)a + 12), *(bec.ToolbarItem**)a, (uint)((*(int*)((byte*)a + 8) - *(int*)a) >> 7));
        }
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe void cou(std.pv* a)
    {
    }

    internal static unsafe void* cov(boost.jg* a, uint b)
    {
        coi(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    /// <summary>
    /// Appends a copy of *_Val. If _Val points into this array, its index is worked out first,
    /// because cpk may move the storage and leave _Val dangling. The source is then re-read from
    /// the new start. For example, with _Val 272 bytes past the start, the index is 2, and the copy
    /// comes from start + 2 × 136 after growth.
    /// </summary>
    internal static unsafe void cow(std.js* a, bec.MenuItem* _Val)
    {
        if (cpj(a, cqk(_Val)))
        {
            uint index = (uint)(((byte*)cqk(_Val) - *(byte**)a) / 136);
            // The used end equals the capacity end, so there is no room left; reserve one more
            // slot before constructing.
            if (*(int*)((byte*)a + 4) == *(int*)((byte*)a + 8))
                cpk(a, 1u);
            cpl(a, *(bec.MenuItem**)((byte*)a + 4), *(bec.MenuItem**)((byte*)a + 4));
            // cql builds the new element at the used end, using the allocator at offset 12. Only
            // after that is the used end moved forward by one 136-byte record.
            cql((std.kz*)((byte*)a + 12), *(bec.MenuItem**)((byte*)a + 4), cqi((bec.MenuItem*)(*(byte**)a + index * 136u)));
            *(int*)((byte*)a + 4) += 136;
        }
        else
        {
            if (*(int*)((byte*)a + 4) == *(int*)((byte*)a + 8))
                cpk(a, 1u);
            cpl(a, *(bec.MenuItem**)((byte*)a + 4), *(bec.MenuItem**)((byte*)a + 4));
            cql((std.kz*)((byte*)a + 12), *(bec.MenuItem**)((byte*)a + 4), cqi(_Val));
            *(int*)((byte*)a + 4) += 136;
        }
    }

    /// <summary>
    /// Builds a begin iterator from the start pointer and binds it to this array through cpm. coy
    /// builds the end iterator the same way, from the used-end pointer at offset 4.
    /// </summary>
    internal static unsafe std.pw* cox(std.js* a, std.pw* b)
    {
        cpm(b, *(bec.MenuItem**)a, (std._Container_base0*)a);
        return b;
    }

    internal static unsafe std.pw* coy(std.js* a, std.pw* b)
    {
        cpm(b, *(bec.MenuItem**)((byte*)a + 4), (std._Container_base0*)a);
        return b;
    }

    internal static unsafe std.kz* coz(std.js* a, std.kz* b)
    {
        ccg(b, (std.kz*)((byte*)a + 12));
        return b;
    }

    /// <summary>
    /// Tears down every NodeId in [_First, _Last) using the allocator 12 bytes into a. Memory is
    /// not freed here.
    /// </summary>
    internal static unsafe void cpb(std.ao* a, bec.NodeId* _First, bec.NodeId* _Last)
    {
        cqm(_First, _Last, (std.py*)((byte*)a + 12));
    }

    /// <summary>
    /// The element count is ignored; the whole block is freed with one delete.
    /// </summary>
    internal static unsafe void cpc(std.py* a, bec.NodeId* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void cpd(std.pt* a, bec.ToolbarItem* _First, bec.ToolbarItem* _Last)
    {
        cqn(_First, _Last, (std.qa*)((byte*)a + 12));
    }

    internal static unsafe void cpe(std.qa* a, bec.ToolbarItem* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe bec.MenuItem* cpf(std.pw* a)
    {
        return cpn((std.ps*)a);
    }

    internal static unsafe std.pw* cpg(std.pw* a)
    {
        cpo((std.ps*)a);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cph(std.ps* a, std.ps* _Right)
    {
        return !cpp(a, _Right);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpj(std.js* a, bec.MenuItem* _Ptr)
    {
        // True only if _Ptr lies in [start, used end). Addresses in spare capacity or outside the
        // array count as outside.
        return (byte*)_Ptr < *(byte**)((byte*)a + 4) && *(byte**)a <= (byte*)_Ptr;
    }

    /// <summary>
    /// If adding _Count would pass cpu's maximum, control goes to cpw and nothing grows. The test
    /// is written as max − _Count &lt; size so that the sum itself cannot overflow. Otherwise the
    /// storage grows only when size + _Count is above the current capacity.
    /// </summary>
    internal static unsafe void cpk(std.js* a, uint _Count)
    {
        uint size = cpt(a);
        if (cpu(a) - _Count < size)
        {
            cpw(a);
        }
        else
        {
            size += _Count;
            if (size > cpr(a))
                cpq(a, cpv(a, size));
        }
    }

    internal static unsafe void cpl(std.js* a, bec.MenuItem* b, bec.MenuItem* e)
    {
    }

    internal static unsafe std.pw* cpm(std.pw* a, bec.MenuItem* _Parg, std._Container_base0* _Pvector)
    {
        cpx((std.ps*)a, _Parg, _Pvector);
        return a;
    }

    internal static unsafe bec.MenuItem* cpn(std.ps* a)
    {
        return *(bec.MenuItem**)a;
    }

    /// <summary>
    /// Moves the iterator forward by one 136-byte record.
    /// </summary>
    internal static unsafe std.ps* cpo(std.ps* a)
    {
        *(byte**)a += 136;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cpp(std.ps* a, std.ps* _Right)
    {
        // cpy has an empty body, so the result is just a comparison of the stored pointers.
        cpy(a, _Right);
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe uint cpr(std.js* a)
    {
        // Capacity in elements is the byte span from start to capacity end, divided by 136. For
        // example, 408 bytes gives 3.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 136);
    }

    internal static unsafe uint cpt(std.js* a)
    {
        // Size in elements is the byte span from start to used end, divided by 136.
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 136);
    }

    internal static unsafe uint cpu(std.js* a)
    {
        return cqa((std.kz*)((byte*)a + 12));
    }

    /// <summary>
    /// Grows by half the current capacity, unless that would pass cpu's maximum, in which case the
    /// growth result is 0. The result is then raised to at least _Count. For example, capacity 4
    /// gives 6. Capacity 0 gives 0, raised to a needed count of 1.
    /// </summary>
    internal static unsafe uint cpv(std.js* a, uint _Count)
    {
        uint capacity = cpr(a);
        capacity = cpu(a) - capacity / 2u < capacity ? 0u : capacity + capacity / 2u;
        if (capacity < _Count)
            capacity = _Count;
        return capacity;
    }

    /// <summary>
    /// Stores the element pointer, then has btj tie the iterator to its vector.
    /// </summary>
    internal static unsafe std.ps* cpx(std.ps* a, bec.MenuItem* _Parg, std._Container_base0* _Pvector)
    {
        *(bec.MenuItem**)a = _Parg;
        btj((std._Iterator_base0*)a, _Pvector);
        return a;
    }

    internal static unsafe void cpy(std.ps* a, std.ps* b)
    {
    }

    /// <summary>
    /// Ignores the allocator a and gets _Count elements from cqq.
    /// </summary>
    internal static unsafe bec.MenuItem* cpz(std.kz* a, uint _Count)
    {
        return cqq(_Count, null);
    }

    internal static unsafe uint cqa(std.kz* a)
    {
        // cpk and cpv use this value as the largest element count the array may hold.
        uint count = 31580641u;
        return 0u < count ? count : 1u;
    }

    internal static unsafe boost.jg* cqb(boost.jg* a, boost.at* r, boost.detail.sp_empty __unnamed001)
    {
        *(int*)a = *(int*)r;
        brc((boost.detail.shared_count*)((byte*)a + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return a;
    }

    internal static unsafe std.js* cqg(std.js* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// crc always returns true, so this always returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cqh(std.kz* _Left, std.kz* _Right)
    {
        return !crc(_Left, _Right);
    }

    internal static unsafe bec.MenuItem* cqi(bec.MenuItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bec.MenuItem* cqk(bec.MenuItem* _Val)
    {
        return _Val;
    }

    internal static unsafe void cql(std.kz* _Alval, bec.MenuItem* _Pdest, bec.MenuItem* _Src)
    {
        cqr(_Alval, _Pdest, cqi(_Src));
    }

    internal static unsafe void cqm(bec.NodeId* _First, bec.NodeId* _Last, std.py* _Al)
    {
        cqm(_First, _Last, _Al, cre(_First, _Last));
    }

    internal static unsafe void cqn(bec.ToolbarItem* _First, bec.ToolbarItem* _Last, std.qa* _Al)
    {
        cqn(_First, _Last, _Al, crf(_First, _Last));
    }

    /// <summary>
    /// Tag-dispatches to the overload that copies the records one by one.
    /// </summary>
    internal static unsafe bec.MenuItem* cqo(bec.MenuItem* _First, bec.MenuItem* _Last, bec.MenuItem* _Dest)
    {
        return cqo(_First, _Last, _Dest, ctl(_First, _Dest));
    }

    internal static unsafe bec.MenuItem* cqp(std.js* a, bec.MenuItem* _First, bec.MenuItem* _Last, bec.MenuItem* _Ptr)
    {
        return crg(_First, _Last, _Ptr, (std.kz*)((byte*)a + 12));
    }

    internal static unsafe std.ps* cox(std.js* a, std.ps* b)
    {
        cpx(b, *(bec.MenuItem**)a, (std._Container_base0*)a);
        return b;
    }

    internal static unsafe std.ps* coy(std.js* a, std.ps* b)
    {
        cpx(b, *(bec.MenuItem**)((byte*)a + 4), (std._Container_base0*)a);
        return b;
    }

    internal static unsafe std.qc* cqs(std.pt* a, std.qc* b)
    {
        cqy(b, *(bec.ToolbarItem**)a, (std._Container_base0*)a);
        return b;
    }

    internal static unsafe std.qc* cqt(std.pt* a, std.qc* b)
    {
        cqy(b, *(bec.ToolbarItem**)((byte*)a + 4), (std._Container_base0*)a);
        return b;
    }

    /// <summary>
    /// Size in elements is the used byte span shifted right by 7, that is, divided by 128.
    /// </summary>
    internal static unsafe uint cqu(std.pt* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 7);
    }

    internal static unsafe bec.ToolbarItem* cqv(std.qc* a)
    {
        return *(bec.ToolbarItem**)a;
    }

    /// <summary>
    /// Moves the iterator forward by one 128-byte ToolbarItem.
    /// </summary>
    internal static unsafe std.qc* cqw(std.qc* a)
    {
        *(byte**)a += 128;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cqx(std.qc* a, std.qc* _Right)
    {
        return !cqz(a, _Right);
    }

    internal static unsafe std.qc* cqy(std.qc* a, bec.ToolbarItem* _Parg, std._Container_base0* _Pvector)
    {
        *(bec.ToolbarItem**)a = _Parg;
        btj((std._Iterator_base0*)a, _Pvector);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cqz(std.qc* a, std.qc* _Right)
    {
        cra(a, _Right);
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe void cra(std.qc* a, std.qc* b)
    {
    }

    /// <summary>
    /// Always reports the two as equal, whatever they hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool crc(std.kz* a, std.kz* b)
    {
        return true;
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag cre(bec.NodeId* a, bec.NodeId* b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks 4-byte NodeId slots and tears each one down in place through crm.
    /// </summary>
    internal static unsafe void cqm(bec.NodeId* _First, bec.NodeId* _Last, std.py* _Al, std._Nonscalar_ptr_iterator_tag v3)
    {
        for (; _First != _Last; _First = (bec.NodeId*)((byte*)_First + 4))
            crm(_Al, _First);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag crf(bec.ToolbarItem* a, bec.ToolbarItem* b)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Walks 128-byte ToolbarItem records and tears each one down in place through crn.
    /// </summary>
    internal static unsafe void cqn(bec.ToolbarItem* _First, bec.ToolbarItem* _Last, std.qa* _Al, std._Nonscalar_ptr_iterator_tag v3)
    {
        for (; _First != _Last; _First = (bec.ToolbarItem*)((byte*)_First + 128))
            crn(_Al, _First);
    }

    /// <summary>
    /// Copies each 136-byte record to _Dest with eaz, moving both pointers forward together.
    /// Returns the position just past the last copied record.
    /// </summary>
    internal static unsafe bec.MenuItem* cqo(bec.MenuItem* _First, bec.MenuItem* _Last, bec.MenuItem* _Dest, std._Nonscalar_ptr_iterator_tag v3)
    {
        for (; _First != _Last; _Dest = (bec.MenuItem*)((byte*)_Dest + 136), _First = (bec.MenuItem*)((byte*)_First + 136))
            eaz(_Dest, cro(_First));
        return _Dest;
    }

    /// <summary>
    /// Passes crp's null result and a tag from ctl along to crq, with the same range, destination
    /// and allocator.
    /// </summary>
    internal static unsafe bec.MenuItem* crg(bec.MenuItem* _First, bec.MenuItem* _Last, bec.MenuItem* _Dest, std.kz* _Al)
    {
        return crq(_First, _Last, _Dest, _Al, crp(_First), ctl(_First, _Dest));
    }

    internal static unsafe boost.be* cri(boost.be* f, boost.signals2.detail.value_tag __unnamed001)
    {
        return f;
    }

    /// <summary>
    /// The extra 0 argument selects the overload that forwards to cse.
    /// </summary>
    internal static unsafe void crk(boost.signals2.detail.tracked_objects_visitor* visitor, boost.be* t)
    {
        crk(visitor, t, 0);
    }

    internal static unsafe void crm(std.py* _Alval, bec.NodeId* _Pdest)
    {
        crr(_Alval, _Pdest);
    }

    internal static unsafe void crn(std.qa* _Alval, bec.ToolbarItem* _Pdest)
    {
        crs(_Alval, _Pdest);
    }

    internal static unsafe bec.MenuItem* cro(bec.MenuItem* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bec.MenuItem* crp(bec.MenuItem* a)
    {
        return null;
    }

    internal static unsafe void crr(std.py* a, bec.NodeId* _Ptr)
    {
        crz(_Ptr);
    }

    internal static unsafe void crs(std.qa* a, bec.ToolbarItem* _Ptr)
    {
        csa(_Ptr);
    }

    internal static unsafe void crv(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.detail.function.function_ptr_tag __unnamed003)
    {
        crw(in_buffer, out_buffer, op);
    }

    internal static unsafe void crk(boost.signals2.detail.tracked_objects_visitor* visitor, boost.be* t, int __unnamed002)
    {
        cse(visitor, t);
    }

    /// <summary>
    /// Flag 0 means dxz cleans up the NodeId and its memory is not freed.
    /// </summary>
    internal static unsafe void crz(bec.NodeId* _Ptr)
    {
        csb(_Ptr, 0u);
    }

    internal static unsafe void csa(bec.ToolbarItem* _Ptr)
    {
        csc(_Ptr, 0u);
    }

    internal static unsafe void* csb(bec.NodeId* a, uint b)
    {
        dxz(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    internal static unsafe void* csc(bec.ToolbarItem* a, uint b)
    {
        eba(a);
        if ((b & 1u) != 0u)
            delete(a);
        return a;
    }

    /// <summary>
    /// The buffer holds a pointer to the functor, not the functor itself. That pointer is loaded
    /// and passed to csm.
    /// </summary>
    internal static unsafe void csi(boost.detail.function.function_buffer* function_obj_ptr)
    {
        boost.be* functor = *(boost.be**)function_obj_ptr;
        csm((boost.ks*)functor);
    }

    internal static unsafe boost.be* csp(boost.be* v, int __unnamed001)
    {
        return v;
    }

    internal static unsafe boost.detail.qd* csq(boost.detail.qd* a, boost.be* v)
    {
        *(boost.be**)a = v;
        return a;
    }

    internal static unsafe boost.be* csr(boost.detail.qd* a)
    {
        return *(boost.be**)a;
    }

    internal static unsafe boost.be* csv(boost.be* v, int __unnamed001)
    {
        return v;
    }

    internal static unsafe boost.detail.qe* csw(boost.detail.qe* a, boost.be* v)
    {
        *(boost.be**)a = v;
        return a;
    }

    internal static unsafe boost.be* csx(boost.detail.qe* a)
    {
        return *(boost.be**)a;
    }

    /// <summary>
    /// Dereferences t once and passes the pointer to csz, whose body is empty.
    /// </summary>
    internal static unsafe void csy(boost.signals2.detail.tracked_objects_visitor* a, boost.be** t, boost.mpl.bz* __unnamed001)
    {
        csz(a, *t);
    }

    internal static unsafe void csz(boost.signals2.detail.tracked_objects_visitor* a, void* b)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cta(boost.function_base* f)
    {
        return bqg(f);
    }

    /// <summary>
    /// Empty input, as reported by bxo, gives "". Otherwise bxx(str) bytes starting at bxs(str) are
    /// decoded as UTF-8. When bxr's search for '\r' from position 0 returns zl, each "\n" is also
    /// widened to "\r\n"; for example, bytes a, \n, b become "a\r\nb".
    /// </summary>
    internal static unsafe string ctb(std.ap* str)
    {
        string result;
        if (bxo(str) == 0u)
            result = "";
        else if (bxr(str, (sbyte)'\r', 0u) == zl)
            result = new string(bxs(str), 0, (int)bxx(str), Encoding.UTF8).Replace("\n", "\r\n");
        else
            result = new string(bxs(str), 0, (int)bxx(str), Encoding.UTF8);
        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static int ctc(int input)
    {
        return input;
    }
}
