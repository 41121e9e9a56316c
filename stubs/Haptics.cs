// STAND-IN for the haptic device. The mouse version of the program never creates one; the view
// only keeps a pointer to it (null) and checks it before using a haptic camera.
namespace DORNEMEX
{
    public struct Haptics { }
}
