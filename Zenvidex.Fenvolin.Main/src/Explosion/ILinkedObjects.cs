/*
 * The interface LinkedObjects declares it implements; nothing reads a member of it.
 */
namespace Zenvidex.Fenvolin.Main.Explosion
{
	internal interface ILinkedObjects
	{
	}
}
