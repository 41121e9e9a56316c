/*
 * Hosts an OpenGL context in a child window over a form and draws a loaded elastic network model
 * in it. It also turns the form's pointer and wheel input into rotation, translation, zoom,
 * residue picking and force dragging. The constructor creates the window and context, resets the
 * camera and sizes the view. recieveELNFileNames then builds the model, and setupElasticNetwork
 * computes it and starts the simulation thread. Idle advances the zoom and RenderSingleFrame
 * draws, while rotation lives in Module1's Transform, LastRot and ThisRot and the view size in
 * Module1.ScreenWidth and ScreenHeight, so drawing and the picking arithmetic in projectToView
 * read the same state. deleteElasticNetwork stops the thread before the model is freed.
 */
using System;
using System.Windows.Forms;
using DORNEMEX;

namespace OpenGLForm
{
    public partial class COpenGL : NativeWindow, IDisposable
    {
        #region Globals

        /// <summary>
        /// These are standard OpenGL enum values, passed through Module1 to the GL calls below.
        /// </summary>
        const uint GL_FRONT_AND_BACK = 0x0408;
        const uint GL_LINE = 0x1B01;
        const uint GL_FILL = 0x1B02;
        const uint GL_MODELVIEW = 0x1700;
        const uint GL_PROJECTION = 0x1701;
        const uint GL_BACK_LEFT = 0x0402;
        const uint GL_BACK_RIGHT = 0x0403;
        const uint GL_BACK = 0x0405;
        const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        const uint GL_COLOR_BUFFER_BIT = 0x00004000;

        /// <summary>
        /// mouseRelease reads this: when it is true, a finished drag is kept as a lasting force
        /// instead of being dropped.
        /// </summary>
        bool savingForces = false;
        /// <summary>
        /// This is set by set3DMode. RenderSingleFrame draws both eyes only when this flag and
        /// stereoSupport are both true.
        /// </summary>
        bool render3DMode = false;

        float rtri;
        float rquad;

        bool showingSelected = false;
        bool hapticsTransformations = false;

        unsafe Protein* protein;

        float slabAmount = 0.0f;

        bool amRenderingSprings = false;
        /// <summary>
        /// The left eye sits at minus this value and the right eye at plus it, so the eyes are
        /// twice this apart. Flipping the sign swaps them, and at 0 both eyes share one point.
        /// </summary>
        float eyeSeperation = 0.0f;
        float newScaleY = 1.0f;

        /// <summary>
        /// This force magnitude multiplier is changed by right drags in calcArcForceMag. It is not
        /// reset between drags, so a new drag starts at the last magnitude.
        /// </summary>
        float currentMag = 1.0f;
        bool inDemoMode = false;

        double forceScale = 1.0f;

        readonly SlowHapticErrorBox hapticSlowError;
        readonly HapticsForceErrorForm forceError;
        readonly HapticsVelErrorForm velError;
        readonly HapticsSpherePenetrationErrorForm spherePenError;

        unsafe Grid* grid;

        unsafe void* handleToFFThread;
        unsafe void* handleToSimThread;

        unsafe ArcBall_t* ArcBall;
        unsafe ArcBall_t* AFArcBall;

        double nearDist, farDist, aspect;

        float oldScaleY;
        float oldMolXtrans, oldMolYtrans, oldMolZtrans;

        /// <summary>
        /// This is set by setLastFrameTime and read by Idle to size the zoom step.
        /// </summary>
        int lastFrameRate;

        bool hydrogens, waters;

        bool waitingForUser;

        //newzoom globals
        float zoomT = 0;
        bool needsToFire = false;

        UInt32 warningSign;

        /// <summary>
        /// The device and rendering contexts are made in the constructor and released together in
        /// releaseResources.
        /// </summary>
        unsafe HDC__* m_hDC;
        unsafe HGLRC__* m_hglrc;

        /// <summary>
        /// draw2D and projectToView both choose the eye distance from this and usingHaptics. The
        /// two must agree, or picking will not hit what is drawn.
        /// </summary>
        unsafe Haptics* haptics = null;

        /// <summary>
        /// This is the per-frame increase of zoomT, recomputed by Idle before each updateZoom.
        /// </summary>
        float zoomT_INC;

        //globals for cleaner zooming
        float currentCamZ;
        /// <summary>
        /// currentCamZ is the camera distance drawn this frame. newCamZ is the target that
        /// updateZoom eases it toward.
        /// </summary>
        float newCamZ;
        readonly ShaderHandler shader_handler;
        unsafe GLSL.GLShader* shader; // Pointer to use GLShader
        unsafe GLSL.GLShader* lineShader; // Pointer to use GLShader
        readonly ShaderHandler phong_shader_handler;
        unsafe GLSL.GLShader* phong_shader; // Pointer to use GLShader
        readonly GLChecks glInfo;

        // Uniform locations for GLSL shader variales
        UInt32 SH_scalefactor_LOC, SHEL_scalefactor_LOC, SH_shadows_LOC, SH_scaleShadows_LOC;

        bool shaderYESNO = true;

        /// <summary>
        /// This is kept after creation because its X and Y are the view's offset in the form, and
        /// every pointer position has them subtracted.
        /// </summary>
        private CreateParams cp;    // Create Params used to create rendering context
        private ProgressBar my_pBar;

        int ScaleFactor = 700;

        int amountOfAtoms;

        bool shadows = false;
        bool showGrid = false;
        bool wireframe = false;
        bool multiview = false;
        bool loadingProtein = false;
        bool slabMode = false;
        bool usingHaptics = false;

        bool showWorkspace = false;
        float myComponentWidth = 0;
        float myComponentHeight = 0;
        int toggleCheck = 0;

        float initialZoom = 0;
        uint crosshairsTexture;

        float initialHapticRadi;
        bool renderingBackbone;

        /// <summary>
        /// This is true only when the context created in the constructor reports quad-buffer
        /// stereo.
        /// </summary>
        bool stereoSupport = false;
        /// <summary>
        /// This is the one model this view owns. It is null before loading and after
        /// deleteElasticNetwork.
        /// </summary>
        unsafe ElasticNetworkModel* my_ELN_Model;

        const int WS_CHILD = 0x40000000, WS_DISABLED = 0x08000000;
        const int WS_CLIPSIBLINGS = 0x04000000, WS_CLIPCHILDREN = 0x02000000;
        const uint PFD_DOUBLEBUFFER = 0x01, PFD_STEREO = 0x02, PFD_DRAW_TO_WINDOW = 0x04, PFD_SUPPORT_OPENGL = 0x20;
        const uint GL_POINTS = 0x0000;
        const uint GL_LINES = 0x0001;
        const uint GL_DEPTH_TEST = 0x0B71;
        const uint GL_STEREO = 0x0C33;

        // Half the length of a CA-CA step: the size of a residue's sphere, and so of its target.
        const float sphereRadius = 1.9f;
        // A residue smaller than this on the screen can still be picked.
        const float minimumPickRadius = 8.0f;
        // The force ball's radius in pixels: a drag this far from the press aims in the screen plane.
        const float forceBallRadius = 100.0f;

        /// <summary>
        /// This translation is in view units and is applied after rotation, so a right drag moves
        /// the molecule across the screen whatever its orientation.
        /// </summary>
        float molXtrans, molYtrans;
        /// <summary>
        /// This is a uniform scale that scrollUp and scrollDown change by a factor of 1.1 per step.
        /// </summary>
        float moleculeScale = 1.0f;
        bool renderingSpheres = true;
        bool renderingForces = true;
        bool colouredBackbone = true;

        // The force being dragged: where it was pressed, its direction in the molecule's axes,
        // and where a right drag of its magnitude was last seen (-1 before the first move).
        float forcePressX, forcePressY;
        /// <summary>
        /// calcArcForce fills this in, and applyDragForce scales it by forceScale times currentMag.
        /// </summary>
        readonly float[] forceDirection = new float[3];
        bool forceAimed;
        /// <summary>
        /// A value of -1 means no right-drag position has been seen since the last press or
        /// release.
        /// </summary>
        float magnitudeDragY = -1.0f;
        #endregion

        // The view is a child window over the top of the form. It is created disabled so that the
        // mouse goes through to the form, whose handlers drive the view. It is not mapped
        // (WS_VISIBLE): Mono's X11 driver cannot map a window that belongs to no Control, and the
        // stand-in renderer draws nothing into it.
        public unsafe COpenGL(Form parentForm, int top, int iWidth, int iHeight, ProgressBar pBar)
        {
            cp = new CreateParams();
            cp.Caption = "OpenGL";
            cp.X = 0;
            // The view starts top pixels below the form's client origin, and the pointer handlers
            // subtract cp.Y to match.
            cp.Y = top;
            cp.Width = iWidth;
            cp.Height = iHeight;
            // Reading the form's Handle creates the form's window if it does not exist yet, so the
            // child always has a parent.
            cp.Parent = parentForm.Handle;
            cp.Style = WS_CHILD | WS_DISABLED | WS_CLIPSIBLINGS | WS_CLIPCHILDREN;
            CreateHandle(cp);

            // This is the drawing surface of the new window. releaseResources releases it against
            // the same handle.
            m_hDC = Module1.GetDC(Handle.ToPointer());
            PIXELFORMATDESCRIPTOR pfd = new PIXELFORMATDESCRIPTOR();
            // The descriptor has to state its own size before ChoosePixelFormat reads it.
            pfd.nSize = (ushort)sizeof(PIXELFORMATDESCRIPTOR);
            pfd.nVersion = 1;
            // These flags ask for a double-buffered, stereo, OpenGL-capable window surface with
            // 32-bit colour and a 24-bit depth buffer.
            pfd.dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER | PFD_STEREO;
            pfd.cColorBits = 32;
            pfd.cDepthBits = 24;
            // ChoosePixelFormat returns the closest format the driver offers, which may lack
            // stereo. SetPixelFormat then fixes that format for this window.
            Module1.SetPixelFormat(m_hDC, Module1.ChoosePixelFormat(m_hDC, &pfd), &pfd);
            m_hglrc = Module1.wglCreateContext(m_hDC);
            // The context has to be current before any GL call, including the stereo query and the
            // clear colour below.
            Module1.wglMakeCurrent(m_hDC, m_hglrc);

            // Quad-buffer stereo is asked for above; the context tells whether it was granted.
            byte stereo = 0;
            Module1.glGetBooleanv(GL_STEREO, &stereo);
            stereoSupport = stereo != 0;

            // These are allocated through Module1.@new and freed with Module1.delete in
            // releaseResources, so the two must stay paired. The structures are then given default
            // values in place.
            ArcBall = (ArcBall_t*)Module1.@new((ulong)sizeof(ArcBall_t));
            AFArcBall = (ArcBall_t*)Module1.@new((ulong)sizeof(ArcBall_t));
            *ArcBall = new ArcBall_t();
            *AFArcBall = new ArcBall_t();
            // A ball of 2r + 1 pixels has its centre on pixel r, where the press is put.
            AFArcBall->setBounds(2 * forceBallRadius + 1, 2 * forceBallRadius + 1);

            // These helpers are disposed, along with the four error forms, in Dispose(bool).
            shader_handler = new ShaderHandler();
            phong_shader_handler = new ShaderHandler();
            glInfo = new GLChecks();
            hapticSlowError = new SlowHapticErrorBox();
            forceError = new HapticsForceErrorForm();
            velError = new HapticsVelErrorForm();
            spherePenError = new HapticsSpherePenetrationErrorForm();
            my_pBar = pBar;

            // The black clear colour and depth testing are set once here and hold for every frame.
            Module1.glClearColor(0.0f, 0.0f, 0.0f, 0.0f);
            Module1.glEnable(GL_DEPTH_TEST);
            // resetALL puts the camera at 400 and restores the starting rotation. ReSizeGLScene
            // then sets the viewport, the ArcBall bounds and the projection for this size.
            resetALL();
            ReSizeGLScene(iWidth, iHeight);
        }

        // The contexts and the ArcBalls; the window itself goes with its parent form.
        unsafe void releaseResources()
        {
            // The context is unbound before it is deleted. The ArcBall pointers are nulled
            // afterwards, so a later use finds null instead of freed memory.
            Module1.wglMakeCurrent(null, null);
            Module1.wglDeleteContext(m_hglrc);
            Module1.ReleaseDC(Handle.ToPointer(), m_hDC);
            Module1.delete(ArcBall);
            Module1.delete(AFArcBall);
            ArcBall = AFArcBall = null;
        }

        #region OpenGL Related

        public bool Idle()
        {
            // The polygon mode is applied here each frame, so toggleWireframe and keyboardDown
            // take effect at the next Idle.
            if (wireframe)
                Module1.glPolygonMode(GL_FRONT_AND_BACK, GL_LINE);
            else
                Module1.glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);

            // Example: lastFrameRate 40 gives 80 / 40 * 0.03 = 0.06, so a zoom finishes in about
            // 17 steps. A value of 0 gives an infinite step, and the zoom then snaps to its target
            // on the following frame.
            zoomT_INC = (float)(Math.Abs(80.0 / lastFrameRate) * 0.03f);

            updateZoom();            

            // Idle always returns true.
            return true;
        }

        public unsafe void SwapOpenGLBuffers()
        {
            Module1.SwapBuffers(m_hDC);
        }

        public unsafe void ReSizeGLScene(int width, int height)
        {
            // A zero size would make the aspect ratio, and the ArcBall's scale, infinite.
            width = Math.Max(width, 1);
            height = Math.Max(height, 1);
            // projectToView and the slab projections read these globals for the aspect ratio and
            // the pixel scale.
            Module1.ScreenWidth = width;
            Module1.ScreenHeight = height;
            Module1.glViewport(0, 0, width, height);
            // ArcBall maps pointer pixels onto its sphere over this size, so it has to track the
            // view.
            ArcBall->setBounds(width, height);
            // This rebuilds the projection for the new aspect and loads an identity modelview. Any
            // slab near plane set before is dropped.
            releaseSlabMode();
        }

        // Both eyes when quad-buffer stereo is on and the context has it, else the plain camera.
        public void RenderSingleFrame()
        {
            if (render3DMode && stereoSupport)
            {
                if (renderingBackbone)
                    draw3DELNBackbone();
                else
                    draw3D();
            }
            else
            {
                // The plain path clears and loads the identity here because draw2D only multiplies
                // in the camera. The stereo paths clear each eye's buffer themselves.
                Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
                Module1.glMatrixMode(GL_MODELVIEW);
                Module1.glLoadIdentity();
                draw2D();
            }
            // The buffers are swapped once, after either path.
            SwapOpenGLBuffers();
        }

        // The draw arrays follow the nodes, which the simulation thread moves between frames.
        unsafe bool prepareFrame()
        {
            // This is false before setupElasticNetwork has run or after the thread is stopped, and
            // then nothing of the model is drawn.
            if (!proteinStatus())
                return false;
            // Colour data is not rebuilt here. setELNRenderingDataUp prepares it.
            Module1.prepareELNAtomData(my_ELN_Model);
            Module1.prepareELNSelectionData(my_ELN_Model);
            Module1.prepareELNSpringData(my_ELN_Model);
            Module1.prepareELNBackboneData(my_ELN_Model);
            return true;
        }

        // Translation, then the ArcBall rotation, then the zoom of the molecule about its centre.
        unsafe void applyMoleculeTransform()
        {
            // GL applies these to each vertex in reverse order: scale first, then rotation, then
            // translation in view axes. projectToView repeats the same order.
            Module1.glTranslatef(molXtrans, molYtrans, 0.0f);
            // fixed pins the managed matrix array while GL reads from it.
            fixed (float* rotation = Module1.Transform.M)
                Module1.glMultMatrixf(rotation);
            Module1.glScalef(moleculeScale, moleculeScale, moleculeScale);
        }

        unsafe void renderProtein()
        {
            if (!prepareFrame())
                return;
            ElasticNetworkModel* m = my_ELN_Model;
            // The push and pop keep the camera matrix intact for whatever the caller draws next.
            Module1.glPushMatrix();
            applyMoleculeTransform();
            if (renderingSpheres)
            {
                // The points are 16 pixels across, a radius equal to the smallest pick radius in
                // lookForSpaceFillTarget.
                Module1.glPointSize(2 * minimumPickRadius);
                Module1.glBegin(GL_POINTS);
                for (int i = 0; i < m->nodeCount; i++)
                {
                    // The colour and position arrays hold three floats per node, so node i starts
                    // at 3 * i.
                    Module1.glColor3fv(m->colourData + 3 * i);
                    Module1.glVertex3fv(m->atomData + 3 * i);
                }
                Module1.glEnd();
            }
            if (amRenderingSprings)
            {
                Module1.glLineWidth(1.0f);
                Module1.glColor3f(0.6f, 0.6f, 0.6f);
                Module1.glBegin(GL_LINES);
                // Each spring's two endpoints are stored one after another, so the loop visits 2 *
                // springCount vertices.
                for (int i = 0; i < 2 * m->springCount; i++)
                    Module1.glVertex3fv(m->springData + 3 * i);
                Module1.glEnd();
            }
            // The backbone is drawn whatever the sphere and spring settings are. drawBackbone
            // returns early when there is no backbone data.
            drawBackbone();
            if (renderingForces)
                drawForces();
            if (showingSelected)
            {
                // Selected residues are drawn as 24-pixel yellow points, larger than the ordinary
                // 16-pixel spheres.
                Module1.glPointSize(3 * minimumPickRadius);
                Module1.glColor3f(1.0f, 1.0f, 0.0f);
                Module1.glBegin(GL_POINTS);
                for (int i = 0; i < m->selectionCount; i++)
                    Module1.glVertex3fv(m->selectionData + 3 * i);
                Module1.glEnd();
            }
            Module1.glPopMatrix();
        }

        // Lines along each chain, in the colours of their residues or plain white.
        unsafe void drawBackbone()
        {
            ElasticNetworkModel* m = my_ELN_Model;
            // Nothing is drawn before the model exists or before its backbone arrays are prepared.
            if (m == null || m->backboneData == null)
                return;
            Module1.glLineWidth(3.0f);
            Module1.glColor3f(1.0f, 1.0f, 1.0f);
            Module1.glBegin(GL_LINES);
            // The pairs were laid down in node order, one for each node whose successor shares its chain.
            int pair = 0;
            // Both limits guard the walk, because the node pairs and the stored segments are
            // counted separately.
            for (int i = 0; i + 1 < m->nodeCount && pair < m->backboneCount; i++)
            {
                // Example: chains A, A, B, B give segment 0 for nodes 0 to 1, skip nodes 1 to 2,
                // and give segment 1 for nodes 2 to 3.
                if (m->chains[i] != m->chains[i + 1])
                    continue;
                for (int end = 0; end < 2; end++)
                {
                    // Without colouring, the white set before glBegin holds for every vertex.
                    if (colouredBackbone)
                        Module1.glColor3fv(m->colourData + 3 * (i + end));
                    // Each segment takes six floats, three for each end.
                    Module1.glVertex3fv(m->backboneData + 6 * pair + 3 * end);
                }
                pair++;
            }
            Module1.glEnd();
        }

        // The backbone-only picture of the stereo path: backbone and forces in the molecule's place.
        unsafe void drawELNBackbone()
        {
            if (!prepareFrame())
                return;
            Module1.glPushMatrix();
            applyMoleculeTransform();
            drawBackbone();
            if (renderingForces)
                drawForces();
            Module1.glPopMatrix();
        }

        // An arrow from each residue along the force on it: the kept forces, the one being dragged
        // (red), and in a demo run the target force (green).
        unsafe void drawForces()
        {
            ElasticNetworkModel* m = my_ELN_Model;
            Module1.glLineWidth(2.0f);
            // All arrows go into one GL_LINES batch. Each drawArrow adds two vertices, and colour
            // changes between them are allowed inside the batch.
            Module1.glBegin(GL_LINES);
            Module1.glColor3f(1.0f, 1.0f, 0.0f);
            for (int k = 0; k < m->keptForceCount; k++)
                drawArrow(m->keptForceAtoms[k], m->keptForces + 3 * k);
            Module1.glColor3f(1.0f, 0.0f, 0.0f);
            // A negative dragAtom means no force is being dragged.
            if (m->dragAtom >= 0)
                drawArrow(m->dragAtom, m->dragForce);
            Module1.glColor3f(0.0f, 1.0f, 0.0f);
            // demoTargetReached clears inDemoMode, and that hides this green target arrow.
            if (inDemoMode && m->demoAtom >= 0)
                drawArrow(m->demoAtom, m->demoForce);
            Module1.glEnd();
        }

        unsafe void drawArrow(int atom, float* force)
        {
            float* start = my_ELN_Model->atomData + 3 * atom;
            Module1.glVertex3fv(start);
            // The arrow runs from the node's drawn position to twice the force vector past it.
            // Example: force (1, 0, 0) at (5, 5, 5) ends at (7, 5, 5).
            Module1.glVertex3f(start[0] + 2.0f * force[0], start[1] + 2.0f * force[1], start[2] + 2.0f * force[2]);
        }
        #endregion

        #region Protein Set-up
        public void keyboardUp(int key)
        {

        }

        public void keyboardDown(int key)
        {
            if (key == 167)
                wireframe = !wireframe;
        }

        public unsafe void mouseDown(NativeLayouts.NativeString* button, int x, int y)
        {
            // A left press starts an ArcBall drag from the rotation reached so far; a right press
            // starts a translation.
            string pressed = new string(button->chars, 0, button->length);
            // The button name is copied into a managed string before the native string is
            // destroyed at the end of the method.
            if (pressed == "Left")
            {
                // The drag starts from the rotation reached so far, so successive drags compose.
                Module1.LastRot = Module1.ThisRot;
                // Form coordinates become view coordinates by subtracting the window's offset.
                ArcBall->click(x - cp.X, y - cp.Y);
            }
            else if (pressed == "Right")
                mouseDownTranslate(x, y);
            // The string is freed on every path, including unrecognised buttons, so the caller
            // hands over ownership of it.
            Module1.destroyString(button);
        }

        public unsafe void updateMoleculePosition(int x, int y)
        {
            // The drag yields a quaternion of four floats, held on the stack.
            float* rotation = stackalloc float[4];
            ArcBall->drag(x - cp.X, y - cp.Y, rotation);
            // The new rotation is the drag's rotation applied after LastRot, the rotation at the
            // moment of the press.
            Module1.ThisRot = Matrix3f.FromQuaternion(rotation) * Module1.LastRot;
            // applyMoleculeTransform and projectToView both read Transform, so drawing and picking
            // follow the new rotation together.
            Module1.Transform.SetRotation(Module1.ThisRot);
        }

        // Moves the molecule by the pointer's movement since the last call, at the scale that
        // mouseDownTranslate records (a tenth of a unit per pixel); screen up is up in the view.
        public void updateMoleculeTranslation(int newX, int newY)
        {
            // Example: a press at x = 200 stores 20. A move to 230 then adds 23 - 20 = 3 units to
            // molXtrans and stores 23.
            molXtrans += newX / 10.0f - oldMolXtrans;
            // Screen y grows downward, so the change is subtracted.
            molYtrans -= newY / 10.0f - oldMolYtrans;
            oldMolXtrans = newX / 10.0f;
            oldMolYtrans = newY / 10.0f;
        }

        public unsafe void mouseUp(NativeLayouts.NativeString* button, int x, int y)
        {
            // The button name and the position are not used; the string is only freed.
            Module1.destroyString(button);
        }

        public void mouseDownTranslate(int newX, int newY)
        {
            oldMolXtrans = newX / 10.0f;
            oldMolYtrans = newY / 10.0f;
        }

        public void resetSim()
        {
        }

        public void mouseUpTranslate(int newX, int newY)
        {
            oldMolXtrans = newX / 50.0f;
            oldMolYtrans = newY / 50.0f;
        }

        // Zooming the molecule scales it about its centre; zooming the view moves the camera.
        public void scrollUp()
        {
            // Example: three steps up give 1.1 cubed, about 1.33 times the size.
            moleculeScale *= 1.1f;
        }

        public void scrollDown()
        {
            moleculeScale /= 1.1f;
        }

        public void scrollUpView(float amount)
        {
            // This moves the camera at once, but only while it would stay more than 20.1 beyond
            // the origin. newCamZ is left unchanged, so updateZoom then eases currentCamZ back
            // toward newCamZ.
            if (currentCamZ - amount - 20.1f > 0)
                currentCamZ -= amount;
        }

        public void scrollUpView()
        {
            // This sets a new target 20.1 nearer and restarts the ease from wherever the camera
            // is; for example, 400 becomes 379.9. No step is taken once the target is 20.1 or
            // less.
            if (newCamZ - 20.1f > 0)
                newCamZ -= 20.1f;
            zoomT = 0.0f;
        }

        public void scrollDownView(float amount)
        {
            // This pushes the camera out at once while it is positive. As with
            // scrollUpView(amount), updateZoom then eases it back toward newCamZ.
            if (currentCamZ > 0)
                currentCamZ += amount;
        }

        public void scrollDownView()
        {
            // The target moves 20.1 further out, and resetting zoomT restarts the ease.
            if (newCamZ > 0)
                newCamZ += 20.1f;
            zoomT = 0.0f;
        }

        public void motion(int x, int y)
        {

        }

        public void setupSlabMode()
        {
            // The near plane is the focal length 1 / tan(22.5°), about 2.414, plus slabAmount.
            // Example: slabAmount 100 puts it at about 102.4, clipping everything closer to the
            // eye.
            double near = (1.0 / Math.Tan((45.0f / 2.0f) * (Math.PI / 180))) + slabAmount;
            double far = near + 18000.0;
            double aspect = (double)Module1.ScreenWidth / Module1.ScreenHeight;

            Module1.glMatrixMode(GL_PROJECTION);
            Module1.glLoadIdentity();
            Module1.gluPerspective((45.0f), aspect, near, far);

            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();

            // This is the same eye as the non-haptic draw2D camera, looking toward z = 1.
            Module1.gluLookAt(0.0, 0.0, currentCamZ + 40.0f, 0.0f, 0.0f, 1.0f, 0.0f, 1.0f, 0.0f);
        }

        public void releaseSlabMode()
        {
            // Here the near plane sits at the focal length alone. projectToView treats points
            // nearer than this as not in front of the eye.
            double near = (1.0 / Math.Tan((45.0f / 2.0f) * (Math.PI / 180)));
            double far = near + 18000.0;
            double aspect = (double)Module1.ScreenWidth / Module1.ScreenHeight;

            Module1.glMatrixMode(GL_PROJECTION);
            Module1.glLoadIdentity();
            Module1.gluPerspective((45.0f), aspect, near, far);

            Module1.glMatrixMode(GL_MODELVIEW);
            // This leaves an identity modelview. RenderSingleFrame reloads it each frame in any
            // case.
            Module1.glLoadIdentity();
        }

        public unsafe void stopThreads()
        {
            // The pointer the simulation thread reads is cleared before the thread is joined.
            Module1.globalPointerForELNAccessedBySimThread = 0;
            terminateSimThread();
        }

        public void setDiffuseLight(float newValue)
        {
            // The value is truncated toward zero, so 2.9 becomes 2.
            ScaleFactor = (int)newValue;
        }

        public void toggleShadows(bool newShadows)
        {
            shadows = newShadows;
        }

        public void scaleProtein(float scale, float darklight)
        {
            
        }

        public void setReconfigureMolecule(int f)
        {
        }

        public void toggleWireframe()
        {
            wireframe = !wireframe;
        }

        public void toggleGrid()
        {
            showGrid = !showGrid;
        }

        public void toggleDualViewport()
        {
            multiview = !multiview;
        }

        public void setHapticState(bool newState)
        {
        }

        public void scaleForce(double amount)
        {
            forceScale = amount;
        }

        public unsafe void addEntireChain(NativeLayouts.NativeString* cID, Vector3d colour)
        {
            Module1.destroyString(cID);
        }

        public void renderSprings(bool newState)
        {
            amRenderingSprings = newState;
        }

        public void setRenderingSpheresElN(bool newState)
        {
            renderingSpheres = newState;
        }

        public void setRenderForces(bool newState)
        {
            renderingForces = newState;
        }

        public void toggleBackboneColours()
        {
            colouredBackbone = !colouredBackbone;
        }

        #endregion

        #region Elastic Network Related

        public unsafe bool recieveELNFileNames(String[] theFiles)
        {
            // This is raw memory for one model, constructed in place below. It replaces
            // my_ELN_Model, so deleteElasticNetwork must free any earlier model first.
            ElasticNetworkModel* memory = (ElasticNetworkModel*)Module1.@new(2168ul);
            bool constructed = false;
            // If construction throws, the raw block is freed; once construction succeeds,
            // ownership passes to my_ELN_Model. A failed allocation leaves the model null.
            try
            {
                my_ELN_Model = memory != null ? Module1.constructElasticNetworkModel(memory) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(memory);
            }
            Module1.initialiseElasticNetworkModel(my_ELN_Model);

            bool has_hdv = false;
            for (int i = 0; i < theFiles.Length; i++)
            {
                // Names are matched by substring, not by extension, so any name containing .hdv
                // counts. Files are read in array order into the same model.
                if (theFiles[i].Contains(".hdv"))
                {
                    Module1.readHDVFile(my_ELN_Model, theFiles[i]);
                    has_hdv = true;
                }
                else if (theFiles[i].Contains(".ppy"))
                    Module1.readPPYFile(my_ELN_Model, theFiles[i]);
            }

            // The model built above stays in place either way, and deleteElasticNetwork is what
            // frees it.
            if (!has_hdv)
            {
                MessageBox.Show("File Input Error, the HDV file is missing.", "Elastic Network Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        public unsafe void setUnselect(int atomNumber)
        {
            Module1.unselectPickedAtom(my_ELN_Model, atomNumber);
            Module1.unselectAtom(my_ELN_Model, atomNumber);
        }

        // True once a model is set up, until it is deleted.
        public unsafe bool proteinStatus()
        {
            // runningELN is set by setupElasticNetwork and cleared by terminateSimThread, so a
            // model that is loaded but not yet set up reports false.
            return my_ELN_Model != null && Module1.runningELN;
        }

        // Stops the simulation before freeing the model it reads, so another can be loaded.
        public unsafe void deleteElasticNetwork()
        {
            // Joining the thread first means the thread no longer reads the model when it is
            // destroyed and freed.
            stopThreads();
            if (my_ELN_Model == null)
                return;
            Module1.destroyElasticNetworkModel(my_ELN_Model);
            Module1.delete(my_ELN_Model);
            my_ELN_Model = null;
            // A later model starts with no aimed force.
            forceAimed = false;
        }

        public unsafe int getModeCount()
        {
            return my_ELN_Model == null ? 0 : my_ELN_Model->modeCount;
        }

        // Whether the modes came from a .ppy file rather than from solving.
        public unsafe bool getModesRead()
        {
            return my_ELN_Model != null && my_ELN_Model->modesRead != 0;
        }

        public unsafe void copyModesToELN(int[] modes, int count)
        {
            Module1.copyModesToELN(my_ELN_Model, modes, count);
        }

        public unsafe void useAllModes(bool newState)
        {
            Module1.useAllELNModes(my_ELN_Model, newState);
        }

        // Where the view draws a point of the molecule, in pixels of the view: the camera of draw2D
        // and the projection of releaseSlabMode. The renderer is a stand-in, so picking rests on
        // this arithmetic and not on a GL pick. False when the point is not in front of the eye.
        unsafe bool projectToView(float* point, out float x, out float y, out float pixelsPerUnit)
        {
            Matrix4f t = Module1.Transform;
            float[] v = new float[3];
            for (int row = 0; row < 3; row++)
                v[row] = moleculeScale * (t[row, 0] * point[0] + t[row, 1] * point[1] + t[row, 2] * point[2]);
            // This is the same eye distance that draw2D chooses.
            float eyeZ = (haptics != null && usingHaptics) ? currentCamZ : currentCamZ + 40.0f;
            // The camera looks down negative z, so depth is the eye's z minus the point's z.
            double depth = eyeZ - v[2];
            double focal = 1.0 / Math.Tan((45.0f / 2.0f) * (Math.PI / 180));
            double aspect = (double)Module1.ScreenWidth / Module1.ScreenHeight;
            // The perspective divide is followed by mapping device coordinates to pixels. y is
            // flipped because pixel rows grow downward, and a point on the axis lands at the
            // view's centre.
            x = (float)((1.0 + focal / aspect * (v[0] + molXtrans) / depth) * Module1.ScreenWidth / 2.0);
            y = (float)((1.0 - focal * (v[1] + molYtrans) / depth) * Module1.ScreenHeight / 2.0);
            // Example: depth 440 in a 600-pixel-high view gives 2.414 / 440 * 300, about 1.65
            // pixels per unit.
            pixelsPerUnit = (float)(focal / depth * Module1.ScreenHeight / 2.0);
            // releaseSlabMode puts the near plane at the focal length, so any shallower point lies
            // behind it.
            return depth > focal;
        }

        // Picks the residue drawn nearest the pointer, if the pointer is on its sphere.
        public unsafe bool lookForSpaceFillTarget(int x, int y, int* atomNumber)
        {
            if (!proteinStatus())
                return false;
            ElasticNetworkModel* m = my_ELN_Model;
            // This is the pointer in view pixels, the same frame that projectToView returns.
            float viewX = x - cp.X, viewY = y - cp.Y;
            int nearest = -1;
            float nearestDistance = float.MaxValue;
            for (int i = 0; i < m->nodeCount; i++)
            {
                float sx, sy, pixelsPerUnit;
                // Nodes behind the near plane cannot be picked.
                if (!projectToView(m->positions + 3 * i, out sx, out sy, out pixelsPerUnit))
                    continue;
                // Example: at 1.65 pixels per unit and scale 1 the sphere is about 3.1 pixels
                // across, so the 8-pixel floor is used.
                float radius = Math.Max(sphereRadius * moleculeScale * pixelsPerUnit, minimumPickRadius);
                // Squared distances are compared against the squared radius, which avoids a square
                // root.
                float distance = (sx - viewX) * (sx - viewX) + (sy - viewY) * (sy - viewY);
                // The node nearest on screen wins, not the one nearest in depth. On an exact tie
                // the lower index stays.
                if (distance <= radius * radius && distance < nearestDistance)
                {
                    nearest = i;
                    nearestDistance = distance;
                }
            }
            if (nearest < 0)
                return false;
            *atomNumber = nearest;
            // The model marks the node as picked. mouseRelease and setUnselect undo this.
            Module1.pickELNAtom(m, nearest);
            // The force ball is centred on the press, so the drag aims the force from the residue.
            forcePressX = viewX;
            forcePressY = viewY;
            forceAimed = false;
            magnitudeDragY = -1.0f;
            return true;
        }

        // The left drag aims the force: the point under the pointer on a ball centred on the press
        // is the direction in the view, turned back into the molecule's own axes.
        public unsafe void calcArcForce(int x, int y, int atom)
        {
            if (!proteinStatus())
                return;
            float* view = stackalloc float[3];
            // The ball is 201 pixels wide with its centre on pixel 100. Subtracting the press and
            // adding 100 centres it on the press, so a pointer 30 pixels right of the press maps
            // to x = 130.
            AFArcBall->mapToSphere(x - cp.X - forcePressX + forceBallRadius, y - cp.Y - forcePressY + forceBallRadius, view);
            Matrix4f t = Module1.Transform;
            for (int c = 0; c < 3; c++)
                forceDirection[c] = t[0, c] * view[0] + t[1, c] * view[1] + t[2, c] * view[2];
            forceAimed = true;
            // The force updates on every move, not only on release.
            applyDragForce(atom);
        }

        // The right drag sets the magnitude: up makes it stronger, down weaker, never below zero.
        public void calcArcForceMag(int y, int atom)
        {
            if (!proteinStatus())
                return;
            // The first move after a press only records y. Example: going from y = 300 to 280 adds
            // 20 * 0.05 = 1.0.
            if (magnitudeDragY >= 0)
                currentMag = Math.Max(0.0f, currentMag + (magnitudeDragY - y) * 0.05f);
            magnitudeDragY = y;
            // Before any left drag there is no direction, so a right drag only changes the
            // magnitude.
            if (forceAimed)
                applyDragForce(atom);
        }

        unsafe void applyDragForce(int atom)
        {
            // Example: forceScale 1.0 and currentMag 2.0 double the direction vector.
            float size = (float)(forceScale * currentMag);
            Module1.setELNDragForce(my_ELN_Model, atom, forceDirection[0] * size, forceDirection[1] * size, forceDirection[2] * size);
        }

        // Ends the drag: with Save Forces on the force is kept, otherwise it stops acting.
        public unsafe void mouseRelease(int atom)
        {
            if (!proteinStatus())
                return;
            ElasticNetworkModel* m = my_ELN_Model;
            // The force is kept only when a direction was set, saving is on, and the model is
            // still dragging this same atom.
            if (forceAimed && savingForces && m->dragAtom == atom)
                Module1.keepELNForce(m, atom, m->dragForce[0], m->dragForce[1], m->dragForce[2]);
            // The drag force stops in every case, whether it was kept or not.
            Module1.releaseELNDragForce(m);
            Module1.unselectPickedAtom(m, atom);
            forceAimed = false;
            magnitudeDragY = -1.0f;
        }

        // Removes the last kept force and unselects its atom; false when none is kept.
        public unsafe bool undoLastSelection()
        {
            if (my_ELN_Model == null)
                return false;
            // A negative atom means no kept force is left; deselectAll relies on this to end its
            // loop.
            int atom = Module1.removeLastELNForce(my_ELN_Model);
            if (atom < 0)
                return false;
            setUnselect(atom);
            return true;
        }

        // Ends the simulation thread and waits for it, so the model can be freed after it.
        public unsafe void terminateSimThread()
        {
            // This is cleared before the join, and it also makes proteinStatus false, so frames
            // and picks stop using the model.
            Module1.runningELN = false;
            Module1.joinThread(handleToSimThread);
            handleToSimThread = null;
        }

        static unsafe string describeForce(float* force)
        {
            // This is the Euclidean length. Example: (3, 4, 0) gives "(3.00, 4.00, 0.00),
            // magnitude 5.00", with the decimal separator of the current culture.
            double magnitude = Math.Sqrt(force[0] * force[0] + force[1] * force[1] + force[2] * force[2]);
            return string.Format("({0:F2}, {1:F2}, {2:F2}), magnitude {3:F2}", force[0], force[1], force[2], magnitude);
        }

        // The force being dragged, or else the last kept one: its residue, the force and the
        // largest displacement. Empty while no force acts.
        public unsafe string getForceInformation()
        {
            if (!proteinStatus())
                return "";
            ElasticNetworkModel* m = my_ELN_Model;
            int atom = m->dragAtom;
            float* force = m->dragForce;
            // When no force is being dragged, the most recent kept force is shown instead.
            if (atom < 0 && m->keptForceCount > 0)
            {
                atom = m->keptForceAtoms[m->keptForceCount - 1];
                force = m->keptForces + 3 * (m->keptForceCount - 1);
            }
            if (atom < 0)
                return "";
            string information = "Residue: " + Module1.describeELNResidue(m, atom) + "\nForce: " + describeForce(force);
            // The displacement line appears only once the model names an atom for it.
            if (m->maxDisplacementAtom >= 0)
                information += string.Format("\nLargest displacement: {0:F2} A at {1}", m->maxDisplacement, Module1.describeELNResidue(m, m->maxDisplacementAtom));
            return information;
        }

        // One line per kept force, oldest first.
        public unsafe string[] getAppliedForces()
        {
            ElasticNetworkModel* m = my_ELN_Model;
            // The array is empty when no model is loaded, and the numbering starts at 1.
            string[] lines = new string[m == null ? 0 : m->keptForceCount];
            for (int k = 0; k < lines.Length; k++)
                lines[k] = (k + 1) + ". " + Module1.describeELNResidue(m, m->keptForceAtoms[k]) + ": " + describeForce(m->keptForces + 3 * k);
            return lines;
        }

        // Highlights a residue, in one chain or any chain when chain is '\0'. Gives the residue,
        // or null when the structure has none such.
        public unsafe string highlightResidue(int residueNumber, char chain, Vector3d colour)
        {
            int atom = Module1.findELNResidue(my_ELN_Model, residueNumber, chain);
            if (atom < 0)
                return null;
            Module1.highlightELNResidue(my_ELN_Model, atom, colour);
            return Module1.describeELNResidue(my_ELN_Model, atom);
        }

        public unsafe void removeAllResidues()
        {
            Module1.removeELNHighlights(my_ELN_Model);
        }

        public unsafe string getDemoTarget()
        {
            // This indexes by demoAtom without any check, so call it only after startDemo on a
            // loaded model.
            return "residue " + Module1.describeELNResidue(my_ELN_Model, my_ELN_Model->demoAtom) + ", force " + describeForce(my_ELN_Model->demoForce);
        }

        public unsafe int getDemoResidue()
        {
            // getDemoTarget has the same precondition: a loaded model and a started demo.
            return my_ELN_Model->residueNumbers[my_ELN_Model->demoAtom];
        }

        // True once, when the kept forces on the demo residue reach its target; that ends the run.
        public unsafe bool demoTargetReached()
        {
            if (!inDemoMode || !Module1.checkELNDemoForce(my_ELN_Model))
                return false;
            // Clearing the flag makes later calls return false and hides the green arrow in
            // drawForces.
            inDemoMode = false;
            return true;
        }

        #endregion

        public unsafe void insertTransformationData(float* hapticsTransformToRead, float* hapticsLastRotToRead, float* hapticsThisRotToRead, float* tVec)
        {
        }

        public void sliderChange(int modeSelected, int atomSelected)
        {

        }

        public void setNewSphereSize(float newHapticRadius)
        {
            // Example: a radius of 0.5 sets all three global sizes to 5.0.
            Module1.hapticSphereSizeX = Module1.hapticSphereSizeY = Module1.hapticSphereSizeZ = newHapticRadius * 10.0f;
        }

        public void hydroAction(bool newState)
        {
            hydrogens = newState;
        }

        public void waterAction(bool newState)
        {
            waters = newState;
        }

        public unsafe bool getThreadActive()
        {
            if (*(bool*)protein == true)
                return true;
            else
                return false;
        }

        public float getHapticRate()
        {
            return 0;
        }

        public unsafe void printELN_DATA_(NativeLayouts.NativeOutputStream* fout)
        {
            Module1.printELNData(my_ELN_Model, fout);
        }

        public void printC_Alpha()
        {
        }

        public int getReconfigureMolecule()
        {
            return 0;
        }

        public void toggleWorkspace(bool newState)
        {
            showWorkspace = newState;
        }

        public void toggleWorkspace()
        {
            showWorkspace = !showWorkspace;
        }

        public void setHapticsTranslate(bool newState)
        {
        }

        public bool pollHapticFirstEntry()
        {
            return false;
        }

        public unsafe bool getTranslates()
        {
            return false;
        }

        public void setTranslateVariable(bool newState)
        {
            hapticsTransformations = newState;
        }

        public bool checkToggle()
        {
            return false;
        }

        public void toggleHapticsMarker(bool newState)
        {

        }

        #region the many different ogl stuff
        public void updateZoom()
        {
            float t;

            float initialV = currentCamZ;
            float finalV = newCamZ;

            if (initialV != finalV)
            {
                t = zoomT;

                if (t < 1)
                {
                    // Each frame moves the fraction t of the remaining gap, measured from the
                    // current position, so the motion speeds up as t grows. Example with step 0.06
                    // from 400 toward 379.9: the first frame, at t = 0, stays at 400, and the next
                    // moves 6% of 20.1, to about 398.79.
                    currentCamZ = (finalV - initialV) * t + initialV;
                    zoomT = zoomT_INC + t;
                }
                else
                {
                    // Once t reaches 1 the camera snaps to the target, and exact equality then
                    // stops further updates.
                    currentCamZ = finalV;
                    zoomT = 0;
                }
            }
        }
        #endregion

        public void setHapticTranslateAmount(float newAmount)
        {

        }

        public void resetALL()
        {
            initialZoom = 400;

            // The target and the current distance are set equal, so the reset has no zoom
            // animation.
            newCamZ = initialZoom;
            currentCamZ = initialZoom;

            // This restores the rotation globals that drawing and picking read.
            Module1.Transform = Module1.initialTransform;
            Module1.LastRot = Module1.initialLastRot;
            Module1.ThisRot = Module1.initialThisRot;
        }

        public void addEqForce(float newForce)
        {

        }

        public void setLastFrameTime(int newTime)
        {
            lastFrameRate = newTime;
        }

        public void standardScale(float scale, float darklight)
        {
            
        }

        public void setBackbone(bool newState)
        {
            renderingBackbone = newState;
        }

        public void toggleBackbone()
        {
            renderingBackbone = !renderingBackbone;
        }

        public void draw3DELNBackbone()
        {
            drawLeftELNBackbone();
            drawRightELNBackbone();

            // Drawing returns to the back buffer, which in a stereo context covers both eyes.
            Module1.glDrawBuffer(GL_BACK);
        }

        public void drawLeftELNBackbone()
        {
            Module1.glDrawBuffer(GL_BACK_LEFT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            // The eyes at minus and plus eyeSeperation both aim at (0, 0, 1), so their lines of
            // sight converge there. Unlike draw2D, this camera uses currentCamZ without the extra
            // 40.
            Module1.gluLookAt(
                -eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            // Each eye clears its own buffer after selecting it.
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            drawELNBackbone();
        }

        public void drawRightELNBackbone()
        {
            Module1.glDrawBuffer(GL_BACK_RIGHT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            Module1.gluLookAt(
                eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            drawELNBackbone();
        }

        public unsafe void startDemo()
        {            
            Module1.startELNDemo(my_ELN_Model);
            // This turns on the green target arrow and lets demoTargetReached report.
            inDemoMode = true;
        }

        public void setSlabMode(bool newState)
        {
            slabMode = newState;
        }

        public void setSlabAmount(float newAmount)
        {
            slabAmount = newAmount;
        }

        public void set3DMode(bool newState)
        {
            render3DMode = newState;
        }

        public bool getStereoSupport()
        {
            return stereoSupport;
        }

        public void draw3DBackbone()
        {
            drawLeftBackbone();
            drawRightBackbone();

            Module1.glDrawBuffer(GL_BACK);
        }

        public void drawLeftBackbone()
        {
            Module1.glDrawBuffer(GL_BACK_LEFT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            Module1.gluLookAt(
                -eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            // This draws the prepared backbone arrays with no prepareFrame and no molecule
            // transform, unlike drawELNBackbone.
            drawBackbone();
        }

        public void drawRightBackbone()
        {
            Module1.glDrawBuffer(GL_BACK_RIGHT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            Module1.gluLookAt(
                eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            drawBackbone();
        }

        public void addElasticNetworkHaptics()
        {

        }

        public void switchElasticMode(bool newState)
        {
            
        }

        public void setSelectionHaptics(bool newState)
        {
            
        }

        public void setAddMode(bool newState)
        {

        }

        public void setDeleteMode(bool newState)
        {

        }

        public void showSelectedAtoms(bool newState)
        {
            showingSelected = newState;
        }

        public unsafe void setupElasticNetwork(ProgressBar ELNcalcProgBar)
        {
            // These three steps run in this order before the thread starts, and the progress bar
            // is passed to the two longer ones.
            Module1.buildELNConnections(my_ELN_Model, ELNcalcProgBar);
            Module1.calculateELNModes(my_ELN_Model, ELNcalcProgBar);
            Module1.calculateELNForceScaler(my_ELN_Model, 1f, false);

            // runningELN and the shared pointer are set before beginThread. terminateSimThread
            // clears runningELN and joins, and stopThreads clears the pointer.
            Module1.runningELN = true;
            Module1.globalPointerForELNAccessedBySimThread = (ulong)my_ELN_Model;
            // The handle is kept so that terminateSimThread can join the thread.
            handleToSimThread = Module1.beginThread(Module1.runELNSimulation);
        }

        public void setSimulateMode(bool newState)
        {
            
        }

        public void deselectAll()
        {
            while(undoLastSelection())
            {
            }
        }

        /// <summary>
        /// Negating the value means two calls restore it. AdvancedOptions calls this on every Swap
        /// Eyes change.
        /// </summary>
        public void toggleEyeSeperation()
        {
            eyeSeperation = (-eyeSeperation);
        }

        public void setEyeSeperation(float newSep)
        {
            eyeSeperation = newSep;
        }

        public unsafe void setupSelectedELNemoModes()
        {
            Module1.setupSelectedELNModes(my_ELN_Model);
        }

        public unsafe void finalizeEigenValues(int amountRead)
        {
            Module1.finalizeELNEigenValues(my_ELN_Model, amountRead);
        }

        public void setSaveForces(bool newState)
        {
            savingForces = newState;
        }

        public unsafe double getRM(int amountOfModes)
        {
            return Module1.getELNResidueMobility(my_ELN_Model, amountOfModes);
        }

        public unsafe double getRTotal()
        {
            return Module1.getELNTotalResidueMobility(my_ELN_Model);  // calculate the total residue mobility based on ELN data
        }

        public unsafe void createSpreadSheetDiagnostics()
        {
            Module1.createELNSpreadSheetDiagnostics(my_ELN_Model);
        }

        public unsafe void setElasticNetworkModeState(int newState)
        {            
            Module1.setELNModeState(my_ELN_Model, newState);
        }

        public unsafe void removeAllSelected()
        {            
            Module1.removeAllELNSelected(my_ELN_Model);
        }

        public unsafe void calculateForceScaler()
        {
            Module1.calculateELNForceScaler(my_ELN_Model, 1f, true);
        }

        public unsafe void setELNRenderingDataUp()
        {
            // This resets the camera distance to 400 with no zoom animation, as resetALL does, but
            // it leaves the rotation alone.
            initialZoom = 400f;
            newCamZ = initialZoom;
            currentCamZ = initialZoom;

            ElasticNetworkModel* ENM = my_ELN_Model;

            Module1.prepareELNAtomData(ENM);
            Module1.prepareELNSelectionData(ENM);
            Module1.prepareELNSpringData(ENM);
            Module1.prepareELNBackboneData(ENM);
            // Colours are built only here, while prepareFrame refreshes the other four arrays each
            // frame.
            Module1.prepareELNColourData(ENM);
        }


        public unsafe void colourELNChains()
        {
            Module1.colourELNChains(my_ELN_Model);
        }

        public unsafe void colourELNGroups()
        {
            Module1.colourELNGroups(my_ELN_Model);
        }

        #region "3D"

        private void drawLeft()
        {
            Module1.glDrawBuffer(GL_BACK_LEFT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            Module1.gluLookAt(
                -eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            drawGeom();
        }

        private void drawRight()
        {
            Module1.glDrawBuffer(GL_BACK_RIGHT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            Module1.gluLookAt(
                eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            Module1.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            drawGeom();
        }

        private void drawGeom()
        {
            renderProtein();
        }

        private unsafe void draw2D()
        {
            // This eye choice has to match projectToView, or picks will land off the drawn
            // residues.
            if (haptics != null && usingHaptics)
                Module1.gluLookAt(0.0, 0.0, currentCamZ, 0.0, 0.0, 1.0, 0.0, 1.0, 0.0);
            else
                Module1.gluLookAt(0.0, 0.0, currentCamZ + 40.0f, 0.0f, 0.0f, 1.0f, 0.0f, 1.0f, 0.0f);

            drawGeom();
        }

        private void draw3D()
        {
            drawLeft();
            drawRight();

            // Drawing goes back to the back buffer once both eyes are done.
            Module1.glDrawBuffer(GL_BACK);
        }
        #endregion
        
        // IDispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks make every disposal run even if an earlier one throws.
                // The context and the ArcBalls are released first.
                try
                {
                    releaseResources();
                }
                finally
                {
                    try
                    {
                        phong_shader_handler.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            shader_handler.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                spherePenError.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    velError.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        forceError.Dispose();
                                    }
                                    finally
                                    {
                                        hapticSlowError.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once disposal has been done explicitly.
            GC.SuppressFinalize(this);
        }

    } // end of class OpenGLForm.COpenGL

} // end of namespace OpenGLForm
