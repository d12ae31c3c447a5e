using System;

namespace ZallaDor.Framework.Activation
{
    /// <summary>
    /// Each member is its own power of two, so positions combine with bitwise OR, e.g. Module001 |
    /// Module003 is 5.
    /// </summary>
    [Flags]
    public enum ModulePosition
    {
        Module001 = 1,
        Module002 = 2,
        Module003 = 4,
        Module004 = 8,
        Module005 = 16,
        Module006 = 32,
        Module007 = 64,
        Module008 = 128, 
        Module009 = 256,
        Module010 = 512,
        Module011 = 1024,
        Module012 = 2048,
        Module013 = 4096,
        Module014 = 8192,
        Module015 = 16384,
        /// <summary>
        /// All sixteen combined give 65535.
        /// </summary>
        Module016 = 32768,
    }



}
