/*
 * Plain data holder for one ELT list entry: item numbers, description, serial and a SerialRequired
 * flag, PregMatch and PregMatchInfo strings, and Active and Replaced flags, with no behaviour.
 */
namespace Vellalio.AFS.App_Code.Common
{
	/// <summary>
	/// ELT List item
	/// </summary>

	public class ELTListItem
	{
        public int Id { get; set; }
        public string ELTItemNumber { get; set; }
        public string ItemNumber { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        public bool SerialRequired { get; set; }
        public string PregMatch { get; set; }
        public string PregMatchInfo { get; set; }
        public bool Active { get; set; }
        public bool Replaced { get; set; }
	}
}
