// Stand-in for the Adjust SDK's event: its token.
namespace com.adjust.sdk
{
	public class AdjustEvent
	{
		internal readonly string eventToken;

		public AdjustEvent(string eventToken)
		{
			this.eventToken = eventToken;
		}
	}
}
