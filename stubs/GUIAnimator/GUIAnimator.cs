// Stand-in for the GUI animation plug-in that start_animation imports: only its namespace, since
// none of its members is called.
namespace GUIAnimator {
}
