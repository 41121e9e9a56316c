using System;

namespace DORNEMEX
{
    public struct Vector3d
    {
        public double x, y, z;

        public Vector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // The results of the demo runs: one slot per run, five runs at most.
    public unsafe struct DemoModeResults
    {
        public long startTicks;
        public fixed int residue[5];
        public fixed double timeTaken[5];
    }

    // Data operations of the window; it holds no resources of its own.
    public class DataOps : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
