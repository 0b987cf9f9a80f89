using System.ComponentModel;
using System.Configuration;

namespace PictureAssembler.Properties
{
	internal sealed partial class Settings
	{
		public Settings()
		{
			this.SettingsSaving += this.SettingsSavingEventHandler;
		}

		/// <summary>
		/// Mono's settings provider writes an empty value for each setting still at its default, and reads that
		/// back as empty (GridColor as Color.Empty). Assigning every value again has each one written out.
		/// </summary>
		private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
		{
			foreach (SettingsPropertyValue value in this.PropertyValues)
			{
				value.PropertyValue = value.PropertyValue;
			}
		}
	}
}
