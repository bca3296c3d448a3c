/*
 * Two-valued location setting the pool passes on to each Connection.
 */
namespace Landevo.Database
{
	public enum LocatedAt 
	{
		Client	= 0,
		Server	= 1
	}
}
