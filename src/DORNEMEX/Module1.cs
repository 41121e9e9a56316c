using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace DORNEMEX
{
    // The module of free functions and globals shared by the window and the view. It keeps the
    // native style of the original module: raw memory from @new/delete and native strings.
    public static unsafe partial class Module1
    {
        public static int ScreenWidth = 1;
        public static int ScreenHeight = 1;

        // Raised once a model is set up; the simulation thread runs while it stays set.
        public static volatile bool runningELN;

        // The only way the simulation thread reaches the model; zero when there is none.
        public static ulong globalPointerForELNAccessedBySimThread;

        public static float hapticSphereSizeX, hapticSphereSizeY, hapticSphereSizeZ;

        // ArcBall rotation state: the accumulated rotation and the one being dragged.
        public static Matrix4f Transform = Matrix4f.Identity;
        public static Matrix3f LastRot = Matrix3f.Identity;
        public static Matrix3f ThisRot = Matrix3f.Identity;
        public static readonly Matrix4f initialTransform = Matrix4f.Identity;
        public static readonly Matrix3f initialLastRot = Matrix3f.Identity;
        public static readonly Matrix3f initialThisRot = Matrix3f.Identity;

        public static void* @new(ulong size)
        {
            return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
        }

        public static void delete(void* memory)
        {
            // Like delete on a null pointer, freeing nothing is allowed.
            if (memory != null)
                Marshal.FreeHGlobal((IntPtr)memory);
        }

        // Zeroed memory for count items of itemSize bytes, so new arrays start empty.
        static void* newZeroed(long count, int itemSize)
        {
            long bytes = Math.Max(count, 1) * itemSize;
            byte* memory = (byte*)@new((ulong)bytes);
            for (long i = 0; i < bytes; i++)
                memory[i] = 0;
            return memory;
        }

        public static void exit(int code)
        {
            Environment.Exit(code);
        }

        // Copies the chars into the native string held by os, replacing what it held.
        public static void kri(NativeLayouts.aw* os, sbyte* chars)
        {
            destroyString(&os->value);
            int length = 0;
            while (chars[length] != 0)
                length++;
            os->value.chars = (sbyte*)@new((ulong)length + 1);
            for (int i = 0; i <= length; i++)
                os->value.chars[i] = chars[i];
            os->value.length = length;
        }

        public static void destroyString(NativeLayouts.NativeString* str)
        {
            delete(str->chars);
            str->chars = null;
            str->length = 0;
        }

        static string managedString(NativeLayouts.NativeString* str)
        {
            return new string(str->chars, 0, str->length);
        }

        // A writable text file behind a native output stream; the writer is reached through a
        // GC handle because the stream itself lives in unmanaged memory.
        public static bool openOutputStream(NativeLayouts.NativeOutputStream* fout, NativeLayouts.NativeString* path)
        {
            try
            {
                StreamWriter writer = new StreamWriter(managedString(path));
                fout->writer = GCHandle.ToIntPtr(GCHandle.Alloc(writer));
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                fout->writer = IntPtr.Zero;
                return false;
            }
        }

        public static void writeOutputStream(NativeLayouts.NativeOutputStream* fout, string text)
        {
            ((StreamWriter)GCHandle.FromIntPtr(fout->writer).Target).Write(text);
        }

        public static void closeOutputStream(NativeLayouts.NativeOutputStream* fout)
        {
            if (fout->writer == IntPtr.Zero)
                return;
            GCHandle handle = GCHandle.FromIntPtr(fout->writer);
            ((StreamWriter)handle.Target).Dispose();
            handle.Free();
            fout->writer = IntPtr.Zero;
        }

        // Threads are handed around as native handles; the handle keeps the managed thread.
        public static void* beginThread(ThreadStart start)
        {
            Thread thread = new Thread(start);
            thread.IsBackground = true;
            thread.Start();
            return GCHandle.ToIntPtr(GCHandle.Alloc(thread)).ToPointer();
        }

        public static void joinThread(void* handle)
        {
            if (handle == null)
                return;
            GCHandle gcHandle = GCHandle.FromIntPtr((IntPtr)handle);
            ((Thread)gcHandle.Target).Join();
            gcHandle.Free();
        }
    }
}
