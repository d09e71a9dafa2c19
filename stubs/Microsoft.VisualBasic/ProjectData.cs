// Stand-in for Microsoft.VisualBasic.CompilerServices.ProjectData and Utils: the VB error state and array/resource helpers.
using System;
using System.Collections.Generic;

namespace Microsoft.VisualBasic.CompilerServices
{
    /// <summary>Keeps the exception of the Catch block being run, per thread (what VB's Err object reads).</summary>
    public sealed partial class ProjectData
    {
        [ThreadStatic]
        private static Exception projectError;

        private ProjectData()
        {
        }

        public static void SetProjectError(Exception ex)
        {
            projectError = ex;
        }

        public static void ClearProjectError()
        {
            projectError = null;
        }
    }

    /// <summary>ReDim Preserve and the runtime's message texts.</summary>
    public sealed partial class Utils
    {
        private static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
        {
            ["WinForms_RecursiveFormCreate"] = "Form's constructor was called while the form was being created: a form cannot refer to its own default instance from its constructor.",
            ["WinForms_SeeInnerException"] = "An error occurred creating the form. See Exception.InnerException for details. The error is: {0}",
        };

        private Utils()
        {
        }

        /// <summary>Copies what fits of <paramref name="arySrc"/> (may be Nothing) into <paramref name="aryDest"/> and returns it.</summary>
        public static Array CopyArray(Array arySrc, Array aryDest)
        {
            if (arySrc == null || arySrc.Length == 0)
                return aryDest;
            if (arySrc.Rank != aryDest.Rank)
                throw new InvalidCastException("ReDim cannot change the number of dimensions of an array.");
            if (arySrc.Rank == 1)
            {
                Array.Copy(arySrc, aryDest, Math.Min(arySrc.Length, aryDest.Length));
                return aryDest;
            }
            // Several dimensions: only the last may change, so copy row by row.
            int lastSrc = arySrc.GetLength(arySrc.Rank - 1);
            int lastDest = aryDest.GetLength(aryDest.Rank - 1);
            int rows = arySrc.Length / Math.Max(lastSrc, 1);
            for (int row = 0; row < rows; row++)
                Array.Copy(arySrc, row * lastSrc, aryDest, row * lastDest, Math.Min(lastSrc, lastDest));
            return aryDest;
        }

        public static string GetResourceString(string ResourceKey, params string[] Args)
        {
            if (!Messages.TryGetValue(ResourceKey, out string text))
                return ResourceKey;
            return Args == null || Args.Length == 0 ? text : string.Format(text, Args);
        }
    }
}
