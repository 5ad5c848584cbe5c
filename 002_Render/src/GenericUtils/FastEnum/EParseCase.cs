/*
 * Bit flags for parse case options; All combines the three bits into the value 7.
 */
using System;

namespace Render.GenericUtils.FastEnum
{
    [Flags]
    public enum EParseCase : byte
    {
        None    = 0,
        Matched = 1 << 0,
        Lower   = 1 << 1,
        Upper   = 1 << 2,
        All     = Matched | Lower | Upper,
    }
}
