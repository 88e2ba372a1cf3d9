// Stand-in for the GUI Animator package's eGUIMove: what a GEAnim move takes along.
public enum eGUIMove
{
	Self,
	SelfAndChildren
}
