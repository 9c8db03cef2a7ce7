/*
 * A component that only carries user-facing text as properties marked Localizable, so the designer
 * can store their values in resources per culture. Pages read strings from it, as PenControl shows
 * Done after loading.
 */
using System.ComponentModel;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	public class StringProvider : Component
	{
		public StringProvider ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Adding itself to the container means it is disposed when the container is.
		/// </summary>
		public StringProvider (IContainer container)
		{
			container.Add (this);

			InitializeComponent ();
		}

		/// <summary>
		/// Each string is null until set, by the designer or in code.
		/// </summary>
		[Localizable (true)]
		public string DeviceRefreshed { get; set; }

		[Localizable (true)]
		public string Ready { get; set; }

		[Localizable (true)]
		public string SaveTo_X_ { get; set; }

		[Localizable (true)]
		public string InvalidLightPwmParameters { get; set; }

		[Localizable (true)]
		public string CcbLoadSetting { get; set; }

		[Localizable (true)]
		public string Done { get; set; }

		[Localizable (true)]
		public string CcbSaveSetting { get; set; }

		[Localizable (true)]
		public string FcbPreview { get; set; }

		[Localizable (true)]
		public string FcbApplySetting { get; set; }

		[Localizable (true)]
		public string GetFcbStatus { get; set; }

		[Localizable (true)]
		public string FcbSaveSetting { get; set; }

		[Localizable (true)]
		public string FcbLoadSetting { get; set; }

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region コンポーネント デザイナによって生成されたコード

		private void InitializeComponent ()
		{
			components = new System.ComponentModel.Container ();
		}

		#endregion

		private System.ComponentModel.IContainer components;
	}
}
