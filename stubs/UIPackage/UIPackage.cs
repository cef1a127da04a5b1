// Stand-in for the outside UI package that StartBoardModel names with `using UIPackage;`.
// Nothing of it is called, so it holds only its namespace.
namespace UIPackage
{
}
