// STAND-IN for the renderer: the OpenGL, GLU, WGL and GDI calls that the view (COpenGL) makes.
// There is no graphics driver behind it: every call does nothing, handles are null, and the
// pixel format reports no quad-buffer stereo. The view's own arithmetic (camera, rotation,
// picking, zoom) runs in COpenGL and does not depend on this file.
using System;

namespace DORNEMEX
{
    // Opaque device and rendering context handles.
    public struct HDC__ { }
    public struct HGLRC__ { }

    // The fields of a pixel format request that the view fills in.
    public struct PIXELFORMATDESCRIPTOR
    {
        public ushort nSize, nVersion;
        public uint dwFlags;
        public byte iPixelType, cColorBits, cDepthBits;
    }

    public static unsafe partial class Module1
    {
        public static HDC__* GetDC(void* window) { return null; }
        public static int ReleaseDC(void* window, HDC__* dc) { return 1; }
        public static int ChoosePixelFormat(HDC__* dc, PIXELFORMATDESCRIPTOR* descriptor) { return 1; }
        public static int SetPixelFormat(HDC__* dc, int format, PIXELFORMATDESCRIPTOR* descriptor) { return 1; }
        public static HGLRC__* wglCreateContext(HDC__* dc) { return null; }
        public static int wglMakeCurrent(HDC__* dc, HGLRC__* context) { return 1; }
        public static int wglDeleteContext(HGLRC__* context) { return 1; }
        public static int SwapBuffers(HDC__* dc) { return 1; }

        // GL_STEREO and every other boolean query answer false.
        public static void glGetBooleanv(uint name, byte* values) { *values = 0; }

        public static void glViewport(int x, int y, int width, int height) { }
        public static void glClearColor(float red, float green, float blue, float alpha) { }
        public static void glClear(uint mask) { }
        public static void glEnable(uint capability) { }
        public static void glPolygonMode(uint face, uint mode) { }
        public static void glDrawBuffer(uint buffer) { }
        public static void glMatrixMode(uint mode) { }
        public static void glLoadIdentity() { }
        public static void glPushMatrix() { }
        public static void glPopMatrix() { }
        public static void glTranslatef(float x, float y, float z) { }
        public static void glScalef(float x, float y, float z) { }
        public static void glMultMatrixf(float* matrix) { }
        public static void glPointSize(float size) { }
        public static void glLineWidth(float width) { }
        public static void glBegin(uint mode) { }
        public static void glEnd() { }
        public static void glColor3f(float red, float green, float blue) { }
        public static void glColor3fv(float* colour) { }
        public static void glVertex3f(float x, float y, float z) { }
        public static void glVertex3fv(float* vertex) { }
        public static void gluPerspective(double fovy, double aspect, double near, double far) { }
        public static void gluLookAt(double eyeX, double eyeY, double eyeZ, double centreX, double centreY,
            double centreZ, double upX, double upY, double upZ) { }
    }
}
