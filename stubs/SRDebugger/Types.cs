// Stand-in for SRDebugger's PinAlignment, CircularBuffer and OptionDefinition: the types its service interfaces
// (held by the project) name.
namespace SRDebugger
{
	public enum PinAlignment { TopLeft, TopRight, BottomLeft, BottomRight, CenterLeft, CenterRight, TopCenter, BottomCenter }

	public class CircularBuffer<T>
	{
	}
}

namespace SRDebugger.Internal
{
	public class OptionDefinition
	{
	}
}
