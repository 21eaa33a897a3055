/*
 * Processor architectures the code can report, with Unknown as the zero default.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum CpuArchitecture
	{
		Unknown,
		x86,
		x64,
		Arm,
		Arm64
	}
}
