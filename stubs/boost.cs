// Stand-in for the Boost pieces that src/Module1.cs calls: shared_ptr's count, the signals2
// connection's weak hold, exception_detail's refcount, and Boost.Function's buffer, table and
// managers, written from their callers. Layouts (32-bit) are set down here once.
using System;
using System.Runtime.InteropServices;
using boost.detail.function;

namespace boost
{
    internal struct kp { }
    internal struct function_base { }
    internal struct me { }
    internal struct jg { }
    internal struct at { }
    internal struct jx { }
    internal struct be { }
    internal struct ks { }

    namespace exception_detail
    {
        internal struct kb { }
    }

    namespace detail
    {
        internal struct shared_count { }
        internal struct sp_empty { }
        internal struct oa { }
        internal struct qd { }
        internal struct qe { }

        namespace function
        {
            internal struct function_buffer { }
            internal struct function_ptr_tag { }
            internal enum functor_manager_operation_type { clone_functor_tag, move_functor_tag, destroy_functor_tag, check_functor_type_tag, get_functor_type_tag }
        }
    }

    namespace mpl
    {
        internal struct ci { }
        internal struct bz { }
    }

    namespace signals2
    {
        internal struct connection { }

        namespace detail
        {
            internal struct value_tag { }
            internal struct tracked_objects_visitor { }
        }
    }
}

internal partial class Module1
{
    // shared_ptr: object at +0, shared_count at +4; a shared_count points at a count block:
    // owners +0, weak holds +4 (all owners together hold one), object +8.
    // buq makes a the first owner of _Ptr.
    internal static unsafe void buq(boost.me* a, void* _Ptr)
    {
        int* count = (int*)@new(12u);
        count[0] = count[1] = 1;
        count[2] = (int)_Ptr;
        *(void**)a = _Ptr;
        *(int**)((byte*)a + 4) = count;
    }

    internal static unsafe void brc(boost.detail.shared_count* a, boost.detail.shared_count* _Right)
    {
        *(int*)a = *(int*)_Right;
        if (*(int*)a != 0)
            ++**(int**)a;
    }

    internal static unsafe void bup(boost.detail.shared_count* a)
    {
        int* count = *(int**)a;
        if (count != null && --count[0] == 0)
        {
            delete((void*)count[2]);
            if (--count[1] == 0)
                delete(count);
        }
    }

    internal static unsafe void cnw(boost.me* _Ptr, boost.me* _Val)
    {
        cnx(_Ptr, _Val);
    }

    // connection: a weak hold on the slot body's shared_ptr: body +0, count block +4
    internal static unsafe void bvd(boost.signals2.connection* a, boost.me* _Right)
    {
        *(int*)a = *(int*)_Right;
        int* count = *(int**)((byte*)_Right + 4);
        *(int**)((byte*)a + 4) = count;
        if (count != null)
            count[1]++;
    }

    internal static unsafe void bve(boost.signals2.connection* a)
    {
        int* count = *(int**)((byte*)a + 4);
        if (count != null && --count[1] == 0)
            delete(count);
    }

    // refcount_ptr: the container at +0, its count at the container's +0
    internal static unsafe void cdo(boost.exception_detail.kb* a)
    {
        if (*(int*)a != 0)
            ++**(int**)a;
    }

    // function_base: table at +0 (0 when empty), functor buffer (12 bytes) at +4; table: manager +0, invoker +4
    internal static readonly unsafe void** cnh = (void**)Marshal.AllocHGlobal(8);

    internal static unsafe void bqf(boost.function_base* a)
    {
        *(int*)a = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bqg(boost.function_base* a)
    {
        return *(int*)a == 0;
    }

    internal static unsafe void cni(boost.kp* a, std.aq f)
    {
        cnh[0] = (void*)(delegate*<function_buffer*, function_buffer*, functor_manager_operation_type, boost.mpl.ci, void>)&cnr;
        cnh[1] = (void*)(delegate*<function_buffer*, std.ap*, void>)&cnp;
        *(std.aq*)((byte*)a + 4) = f;
        *(void***)a = cnh;
    }

    internal static unsafe void cnq(std.aq* a, std.ap* _Arg)
    {
        (*(delegate*<std.ap*, void>*)a)(_Arg);
    }

    internal static unsafe void csm(boost.ks* a)
    {
        ((delegate*<void>)a)();
    }

    internal static unsafe void cns(function_buffer* in_buffer, function_buffer* out_buffer, functor_manager_operation_type op)
    {
        ctd(in_buffer, out_buffer, op, typeof(std.aq));
    }

    internal static unsafe void crw(function_buffer* in_buffer, function_buffer* out_buffer, functor_manager_operation_type op)
    {
        ctd(in_buffer, out_buffer, op, typeof(boost.be*));
    }

    // manager of a 4-byte functor kept at the buffer's start (a std::aq or a function pointer);
    // the type asked for or given is a type handle at the out buffer's +0, the answer of a check too
    internal static unsafe void ctd(function_buffer* in_buffer, function_buffer* out_buffer, functor_manager_operation_type op, Type type)
    {
        int* i = (int*)in_buffer, o = (int*)out_buffer;
        int id = (int)type.TypeHandle.Value;
        switch (op)
        {
            case functor_manager_operation_type.clone_functor_tag:
                *o = *i;
                break;
            case functor_manager_operation_type.move_functor_tag:
                *o = *i;
                *i = 0;
                break;
            case functor_manager_operation_type.destroy_functor_tag:
                *o = 0;
                break;
            case functor_manager_operation_type.check_functor_type_tag:
                *o = *o == id ? (int)i : 0;
                break;
            default:
                *o = id;
                *(short*)(o + 1) = 0;
                break;
        }
    }

    internal static unsafe void cse(boost.signals2.detail.tracked_objects_visitor* visitor, boost.be* t)
    {
        csy(visitor, &t, null);
    }
}
