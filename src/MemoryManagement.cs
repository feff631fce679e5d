using System;

namespace OracleToMySQL
{
    public static class MemoryManagement
    {
        /*** Frees the memory of what the conversion no longer holds.***/
        public static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
