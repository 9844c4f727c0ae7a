/*
 * Declares an empty internal class with no members or behavior.
 */
namespace AppManagement
{
	internal class Placeholder
	{
	}
}
