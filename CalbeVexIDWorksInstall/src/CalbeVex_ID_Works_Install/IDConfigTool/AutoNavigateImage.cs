/*
 * Names four integer values, 0 through 3, for leaf and folder states.
 */
namespace Calbevex.IDConfigTool
{
	public enum AutoNavigateImage
	{
		UnselLeaf   = 1,
		SelLeaf     = 0,
		ClosedFolder= 3,
		OpenFolder  = 2,
	}
}
