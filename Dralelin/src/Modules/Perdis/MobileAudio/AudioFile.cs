/*
 * Lists audio clips; each member carries a short code and a long text through EnumCodeLongText,
 * and the 18 members take default values 0 to 17 in declaration order.
 */
using Briraria;

namespace Dralelin.Modules.Perdis.MobileAudio
{
	public enum AudioFile
	{
		[EnumCodeLongText("AE", "AnnouncementEnd")]
		AnnouncementEnd,

		[EnumCodeLongText("AS", "AnnouncementStart")]
		AnnouncementStart,

		[EnumCodeLongText("B", "Bells")]
		Bells,

		[EnumCodeLongText("CB", "CancelBox")]
		CancelBox,

		[EnumCodeLongText("FB", "FixBells")]
		FixBells,

		/// <summary>
		/// The three-letter code FBO keeps FixBox apart from FixBells, whose code is FB.
		/// </summary>
		[EnumCodeLongText("FBO", "FixBox")]
		FixBox,

		[EnumCodeLongText("FS", "FixSourcream")]
		FixSourcream,

		[EnumCodeLongText("GC", "GunChargeUp")]
		GunChageUp,

		[EnumCodeLongText("MN", "MessageNotification")]
		MessageNotification,

		/// <summary>
		/// Notification1 to Notification6 use codes N1 to N6, with the digit matching the member
		/// name.
		/// </summary>
		[EnumCodeLongText("N1", "Notification1")]
		Notification1,

		[EnumCodeLongText("N2", "Notification2")]
		Notification2,

		[EnumCodeLongText("N3", "Notification3")]
		Notification3,

		[EnumCodeLongText("N4", "Notification4")]
		Notification4,

		[EnumCodeLongText("N5", "Notification5")]
		Notification5,

		[EnumCodeLongText("N6", "Notification6")]
		Notification6,

		[EnumCodeLongText("PD", "PacmanIsDead")]
		PacmanIsDead,

		[EnumCodeLongText("SC", "Sourcream")]
		Sourcream,

		[EnumCodeLongText("UA", "UfoActivity")]
		UfoActivity
	}
}
