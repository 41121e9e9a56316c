using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DORNEMEX;

namespace OpenGLForm
{
    public partial class COpenGL : NativeWindow, IDisposable
    {
        #region Globals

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

        bool savingForces = false;
        bool render3DMode = false;

        float rtri;
        float rquad;

        bool showingSelected = false;
        bool hapticsTransformations = false;

        unsafe Protein* protein;

        float slabAmount = 0.0f;

        bool amRenderingSprings = false;
        float eyeSeperation = 0.0f;
        float newScaleY = 1.0f;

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

        int lastFrameRate;

        bool hydrogens, waters;

        bool waitingForUser;

        //newzoom globals
        float zoomT = 0;
        bool needsToFire = false;

        UInt32 warningSign;

        unsafe HDC__* m_hDC;
        unsafe HGLRC__* m_hglrc;

        unsafe Haptics* haptics = null;

        float zoomT_INC;

        //globals for cleaner zooming
        float currentCamZ;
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

        bool stereoSupport = false;
        unsafe ElasticNetworkModel* my_ELN_Model;
        #endregion

        #region OpenGL Related

        public bool Idle()
        {
            if (wireframe)
                Module1.glPolygonMode(GL_FRONT_AND_BACK, GL_LINE);
            else
                Module1.glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);

            // The step size is inversely proportional to the last frame figure, so the glide takes
            // about the same wall time at any rate. For example, 40 gives 80/40*0.03 = 0.06, so
            // about 17 calls to reach the target. A zero frame figure makes the division infinite,
            // which makes the next updateZoom jump straight to the target.
            zoomT_INC = (float)(Math.Abs(80.0 / lastFrameRate) * 0.03f);

            updateZoom();            

            return true;
        }

        public unsafe void SwapOpenGLBuffers()
        {
            Module1.SwapBuffers(m_hDC);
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
            Module1.destroyString(button);
        }

        public unsafe void mouseUp(NativeLayouts.NativeString* button, int x, int y)
        {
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

        public void scrollUpView(float amount)
        {
            float nv = currentCamZ;

            // Zooming in is refused unless the camera stays more than 20.1 units out, which keeps
            // the camera from passing through or behind the look-at point near the origin.
            if (nv - 20.1f > 0)
                currentCamZ = nv - amount;
        }

        public void scrollUpView()
        {
            float nv = newCamZ;

            // This moves only the target distance; updateZoom glides currentCamZ toward it on
            // later Idle calls. Resetting zoomT restarts the interpolation from the camera's
            // present position.
            if (nv - 20.1f > 0)
                newCamZ = nv - 20.1f;
            zoomT = 0.0f;
        }

        public void scrollDownView(float amount)
        {
            float nv = currentCamZ;

            if (nv > 0)
                currentCamZ = nv + amount;
        }

        public void scrollDownView()
        {
            float nv = newCamZ;

            // The guard only requires a positive target, so zooming out has no upper limit.
            if (nv > 0)
                newCamZ = nv + 20.1f;
            zoomT = 0.0f;
        }

        public void motion(int x, int y)
        {

        }

        public void setupSlabMode()
        {
            // The near plane is the distance at which a 45 degree field of view spans two units
            // (about 2.414), pushed back by slabAmount. This slices away geometry closer to the
            // eye than that.
            double near = (1.0 / Math.Tan((45.0f / 2.0f) * (Math.PI / 180))) + slabAmount;
            // The far plane keeps a fixed 18000 unit depth range beyond the near plane, whatever
            // the slab offset is.
            double far = near + 18000.0;
            double aspect = (double)Module1.ScreenWidth / (double)Module1.ScreenHeight;

            Module1.glMatrixMode(GL_PROJECTION);
            Module1.glLoadIdentity();
            Module1.gluPerspective((45.0f), aspect, near, far);

            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();

            // The 40 unit offset matches the non-haptic camera in draw2D, so entering slab mode
            // does not shift the view.
            Module1.gluLookAt(0.0, 0.0, currentCamZ + 40.0f, 0.0f, 0.0f, 1.0f, 0.0f, 1.0f, 0.0f);
        }

        public void releaseSlabMode()
        {
            double near = (1.0 / Math.Tan((45.0f / 2.0f) * (Math.PI / 180)));
            double far = near + 18000.0;
            double aspect = (double)Module1.ScreenWidth / (double)Module1.ScreenHeight;

            Module1.glMatrixMode(GL_PROJECTION);
            Module1.glLoadIdentity();
            Module1.gluPerspective((45.0f), aspect, near, far);

            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
        }

        public unsafe void stopThreads()
        {
            // The pointer the simulation thread reads is cleared before the thread is ended, so
            // the thread can no longer reach the model once termination starts.
            Module1.globalPointerForELNAccessedBySimThread = 0;
            terminateSimThread();
        }

        public void setDiffuseLight(float newValue)
        {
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

        public void setHatpicState(bool newState)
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

        #endregion

        #region Elastic Network Related

        public unsafe bool recieveELNFileNames(String[] theFiles)
        {
            // Raw native allocation followed by in-place construction. If the constructor throws,
            // the finally block frees the memory so it does not leak. If the allocation returns
            // null, the model pointer becomes null and is still passed on to initialisation.
            ElasticNetworkModel* memory = (ElasticNetworkModel*)Module1.@new(2168ul);
            bool constructed = false;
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
            // The file type is picked by a substring test on the whole path, not only the
            // extension. Every .hdv file found is read, so a later one is read after an earlier
            // one.
            for (int i = 0; i < theFiles.Length; i++)
            {
                if (theFiles[i].Contains(".hdv"))
                {
                    Module1.readHDVFile(my_ELN_Model, theFiles[i]);
                    has_hdv = true;
                }
                else if (theFiles[i].Contains(".ppy"))
                    Module1.readPPYFile(my_ELN_Model, theFiles[i]);
            }

            // A .ppy file alone is not enough. The model has already been created and any .ppy
            // data has been read before the false result is returned.
            if (!has_hdv)
            {
                MessageBox.Show("File Input Error, the HDV file is missing.", "Elastic Network Setup Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        public unsafe void setUnselect(int atomNumber)
        {
            // The atom is cleared from both the picked set and the selected set, so it is not left
            // half selected.
            Module1.unselectPickedAtom(my_ELN_Model, atomNumber);
            Module1.unselectAtom(my_ELN_Model, atomNumber);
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
            // The radius given is scaled by 10 and applied uniformly to all three axes, so the
            // sphere stays round.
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
            // Reads the first byte of the native Protein object as a flag. This depends on the
            // native layout putting a bool first, and on protein being non-null.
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
                    // Linear interpolation from the current camera Z toward the target. Because
                    // initialV is re-read each call, every step closes a fraction of the remaining
                    // gap rather than of the original gap, so the motion eases out.
                    currentCamZ = ((float)(((finalV - initialV) * t) + initialV));
                    zoomT = (float)(zoomT_INC + t);
                }
                else
                {
                    // Once t reaches 1 the camera snaps to the target and t is reset, so a later
                    // zoom request starts its own glide from zero.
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

            newCamZ = initialZoom;
            currentCamZ = initialZoom;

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

        public unsafe bool lookForSpaceFillTarget(int x, int y, int* atomNumber)
        {
            return false;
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

            // Resets the draw buffer after both eye passes so that later drawing goes to the
            // normal back buffer, not the right eye only.
            Module1.glDrawBuffer(GL_BACK);
        }

        public void drawLeftELNBackbone()
        {
            Module1.glDrawBuffer(GL_BACK_LEFT);
            Module1.glMatrixMode(GL_MODELVIEW);
            Module1.glLoadIdentity();
            // The eyes are offset symmetrically along X by eyeSeperation while looking at the same
            // point. Swapping eyes negates the value, which mirrors the pair.
            Module1.gluLookAt(
                -eyeSeperation, 0.0, currentCamZ,
                0.0, 0.0, 1.0,
                0.0, 1.0, 0.0);
            // Each eye clears its own buffer after it is selected. Clearing once before both
            // passes would leave the second eye with stale depth.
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
            // The order matters: connections must exist before modes are computed, and the force
            // scaler is derived from those modes. The runningELN flag is raised only after all
            // three steps finish.
            Module1.buildELNConnections(my_ELN_Model, ELNcalcProgBar);
            Module1.calculateELNModes(my_ELN_Model, ELNcalcProgBar);
            Module1.calculateELNForceScaler(my_ELN_Model, 1f, false);

            Module1.runningELN = true;
        }

        public void setSimulateMode(bool newState)
        {
            
        }

        public void deselectAll()
        {
            // Undoes selections one at a time until nothing is left, so each removal goes through
            // the same path as a single undo.
            while(undoLastSelection())
            {
            }
        }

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
            // The camera is reset to 400 with no glide pending, because target and current are set
            // equal.
            initialZoom = 400f;
            newCamZ = initialZoom;
            currentCamZ = initialZoom;

            ElasticNetworkModel* ENM = my_ELN_Model;

            // The native render buffers are prepared in a fixed order: atoms, selection, springs,
            // backbone, then colours.
            Module1.prepareELNAtomData(ENM);
            Module1.prepareELNSelectionData(ENM);
            Module1.prepareELNSpringData(ENM);
            Module1.prepareELNBackboneData(ENM);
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
            // The haptic camera sits 40 units closer than the normal one. Both paths multiply the
            // matrix already loaded, so the caller must reset the modelview matrix first.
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

            Module1.glDrawBuffer(GL_BACK);
        }
        #endregion
        
        // IDispose
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each release sits in a finally block, so a throw from one disposal still lets the
            // rest run. The shaders are released before the error forms.
            if (disposing)
            {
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
            // Calling SuppressFinalize stops the finalizer from running, because cleanup is
            // already done.
            GC.SuppressFinalize(this);
        }

    } // end of class OpenGLForm.COpenGL

} // end of namespace OpenGLForm
