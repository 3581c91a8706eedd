/*
 * Shows a read-only summary of the current licence, the device and the installed version. The
 * constructor builds the controls, localizes the captions and then calls LoadData. LoadData reads
 * the static licence data and two database settings, fills every text field once and replaces the
 * window title. Escape closes the form through the KeyDown handler. The FormClosed handler
 * disposes the form itself, so the instance cannot be shown again after it closes.
 */
using DevExpress.XtraEditors;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.LicenceX;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Gartetix.GartetixX.StartUp
{
	public partial class LicenceStampDialog : XtraDialogForm
	{
		#region Ctor

		/// <summary>
		/// Instantiate <see cref="LicenceStampDialog"/>.
		/// </summary>
		public LicenceStampDialog()
		{
			/* --- Code is in sequenze --- */
			InitializeComponent();
			KeyPreview = true; // Escape in the focused text field reaches LicenceStampDialog_KeyDown.
			// This must follow InitializeComponent, because it writes into layout items created
			// there. LoadData runs afterwards and overwrites the title set here.
			InitializeLanguage();
			LoadData();
		}

		#endregion


		#region Language

		/// <summary>
		/// Apply selected language.
		/// </summary>
		private void InitializeLanguage()
		{
			// LoadData later replaces this with the same word followed by the licence number.
			Text = Localization.ProLocalization.resMan.GetString("Licence");

			// Each caption gets a trailing colon. The additional licensee row has its caption
			// hidden in the designer, so it is not localized here.
			layoutControlItemLicenceNumber.Text = Localization.ProLocalization.resMan.GetString("LicenceNumber") + ":";
			layoutControlItemType.Text = Localization.ProLocalization.resMan.GetString("Type") + ":";
			layoutControlItemLicencedTo.Text = Localization.ProLocalization.resMan.GetString("LicencedTo") + ":";
			layoutControlItemDeviceName.Text = Localization.ProLocalization.resMan.GetString("DeviceName") + ":";
			layoutControlItemOS.Text = Localization.ProLocalization.resMan.GetString("OperatingSystemShort") + ":";
			layoutControlItemCurrentVersion.Text = Localization.ProLocalization.resMan.GetString("CurrentVersion") + ":";
			layoutControlItemTimeStamp.Text = Localization.ProLocalization.resMan.GetString("TimeStamp") + ":";
		}

		#endregion


		// ----------------------------------------------------------------------------------------------------------------------------


		#region Load Data

		/// <summary>
		/// Load current licence-data:
		/// </summary>
		private void LoadData()
		{
			// These localized placeholders stay in place whenever the static licence data is null.
			var licenceNumber = Localization.ProLocalization.resMan.GetString("NotFound");
			var licenceType = Localization.ProLocalization.resMan.GetString("Unknown");

			// Unlike number and type, the licensee lines stay blank when there is no licence file.
			var licencedTo = string.Empty;
			var licencedToAdditional = string.Empty;
			if (LicenceStaticTools.sLicenceXFile != null)
			{
				// With a licence file the number and type are read from it; otherwise they keep
				// their localized placeholder text.
				licenceNumber = LicenceStaticTools.sLicenceXFile.LicenceNumber;
				// A LiteVersion of 1 selects the light text and any other value selects the
				// premium text. The result is the LicenceType enum name, a space, then that word.
				licenceType = $"{LicenceStaticTools.sLicenceXFile.LicenceType.ToString()} {(LicenceStaticTools.sLicenceXFile.LiteVersion == 1 ? Localization.ProLocalization.resMan.GetString("LightVersion") : Localization.ProLocalization.resMan.GetString("PremiumVersion"))}";
				licencedTo = $"{LicenceStaticTools.sLicenceXFile.CompanyCode} {LicenceStaticTools.sLicenceXFile.CompanyShort}";
				licencedToAdditional = $"{LicenceStaticTools.sLicenceXFile.Company} {LicenceStaticTools.sLicenceXFile.Person}";
			}

			var deviceName = Localization.ProLocalization.resMan.GetString("Unknown");
			var deviceOS = Localization.ProLocalization.resMan.GetString("Unknown");
			// Device data is checked separately from the licence file, so either one can be
			// present without the other.
			if (LicenceStaticTools.sLicenceCoreData != null)
			{
				deviceName = LicenceStaticTools.sLicenceCoreData.ComputerName;
				deviceOS = $"{LicenceStaticTools.sLicenceCoreData.OSVersion} {(LicenceStaticTools.sLicenceCoreData.OSIs64Bit ? Localization.ProLocalization.resMan.GetString("64bit") : Localization.ProLocalization.resMan.GetString("32bit"))}";
			}

			var version = Localization.ProLocalization.resMan.GetString("Unknown");
			var admin = Localization.ProLocalization.resMan.GetString("Unknown");
			// The context is disposed once both settings are read. A missing setting row leaves
			// its value as the localized Unknown.
			using (Entities ent = CurrentState.GetDefaultEntities(false))
			{
				// If several rows share this name, whichever one the query returns first is used.
				var setting = ent.Settings.FirstOrDefault(s => s.SettingName == "Version");
				if (setting != null)
				{
					version = setting.Value;
				}
				setting = ent.Settings.FirstOrDefault(s => s.SettingName == "VersionAdmin");
				if (setting != null)
				{
					admin = setting.Value;
				}
			}

			// The local time is formatted in the current culture. It records when the dialog was
			// constructed, not when it is shown.
			var timestamp = DateTime.Now.ToString();

			Text = $"{Localization.ProLocalization.resMan.GetString("Licence")}: {licenceNumber}";
			textEditLicenceNumber.Text = licenceNumber;
			textEditLicenceType.Text = licenceType;
			textEditLicencedTo.Text = licencedTo;
			textEditLicencedToAdditional.Text = licencedToAdditional;
			textEditDeviceName.Text = deviceName;
			textEditDeviceOS.Text = deviceOS;
			// Version "5.2" with admin "5.1" gives "5.2/5.1". With no rows the field shows the
			// localized Unknown on both sides of the slash.
			textEditCurrentVersion.Text = $"{version}/{admin}";
			textEditTimeStamp.Text = timestamp;
		}

		#endregion


		// ----------------------------------------------------------------------------------------------------------------------------


		#region Components & Dispose

		/// <summary>
		/// Standard Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This releases the designer container only when it was created and the call comes
			// from Dispose rather than a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		// ----------------------------------------------------------------------------------------------------------------------------


		#region Keydown cancel dialog

		/// <summary>
		/// When KeyDown on <see cref="XtraDialogForm"/>.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
		private void LicenceStampDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// ESC to cancel
			if (e.KeyCode == Keys.Escape)
			{
				DialogCancel();
			}
		}


		/// <summary>
		/// Process Dialog Key.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return base.ProcessDialogKey(keyData);
		}

		#endregion


		// ----------------------------------------------------------------------------------------------------------------------------

		 
		#region Excecuting


		private void LicenceStampDialog_Load(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Cancel closed dialog.
		/// </summary>
		private void DialogCancel()
		{
			// Closing raises FormClosed, whose handler disposes this form.
			Close();
		}

		#endregion


		#region Closed "stamp" form

		/// <summary>
		/// After <see cref="LicenceStampDialog"/> closed, dispose <see cref="LicenceStampDialog"/>.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
		private void LicenceStampDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			// After this call the caller must not show the form again or read its controls.
			this.Dispose();
		}

		#endregion
	}
}
