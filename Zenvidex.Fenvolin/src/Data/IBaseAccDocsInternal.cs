/*
 * Internal contract exposing a read-write AddNewDoc flag.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal interface IBaseAccDocsInternal
	{
		bool AddNewDoc
		{
			get;
			set;
		}
	}
}
