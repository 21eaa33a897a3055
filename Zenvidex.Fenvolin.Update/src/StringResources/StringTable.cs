/*
 * Hidden-string helper: decodes nothing and returns the id's decimal text, so distinct ids stay
 * distinct while the hidden texts themselves are not available.
 */
namespace StringResources
{
	internal static class StringTable
	{
		public static string GetString(int id)
		{
			return id.ToString();
		}
	}
}
