/*
 * Declares two msclr strings that differ only in being null or not, and three std structs whose
 * CopyValue passes both pointers unchanged to the matching Module1 copy routine.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace msclr
{
    struct _detail_class
    {
        /// <summary>
        /// Refers to dummy_string, so it is never null, while _safe_false is.
        /// </summary>
        public  static string _safe_true = dummy_struct.dummy_string;
        public  static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        };
    };
}

namespace std
{
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    unsafe struct NativeCopyableA
    {
        /// <summary>
        /// Forwards both pointers in the same order to Module1.CopyNativeValueA.
        /// </summary>
        [SpecialName]
        public static void CopyValue(NativeCopyableA* t, NativeCopyableA* t1)
        {
            Module1.CopyNativeValueA(t, t1);
        }
    }

    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    unsafe struct NativeCopyableB
    {
        /// <summary>
        /// Same forwarding, to CopyNativeValueB.
        /// </summary>
        [SpecialName]
        public static void CopyValue(NativeCopyableB* t, NativeCopyableB* t1)
        {
            Module1.CopyNativeValueB(t, t1);
        }
    }

    [DebugInfoInPDB]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    unsafe struct NativeCopyableC
    {
        /// <summary>
        /// Same forwarding, to CopyNativeValueC.
        /// </summary>
        [SpecialName]
        public static void CopyValue(NativeCopyableC* t, NativeCopyableC* t1)
        {
            Module1.CopyNativeValueC(t, t1);
        }
    }
}
