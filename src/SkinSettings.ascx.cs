/*
 * Stores and shows a site skin: colour values and two logo images, kept as child elements of a
 * "skin" XML root in App_Data/skin.xml, with uploaded logos saved under Logos/. Every read or
 * change goes through ReadSettings, which loads the whole file or starts from an empty root, and
 * every change ends in WriteSettings, which saves the file and refreshes the previews through
 * ShowSaved. Page_Load fills the colour boxes only on the first GET. Save and btnRemove_Click both
 * edit the logo entries through SaveLogo.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;

namespace SkinControl
{
    // The skin settings form: the site's logos and colours, kept in App_Data/skin.xml with the logos in Logos/.
    public partial class SkinSettings : UserControl
    {
        private const string SettingsFile = "~/App_Data/skin.xml";
        private const string LogoFolder = "~/Logos/";
        /// <summary>
        /// Compared against the upload's lower-cased file-name extension; only the name is checked,
        /// not the file's bytes.
        /// </summary>
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".ico", ".webp" };

        /// <summary>
        /// Hiding the panel does not remove its boxes from ColorBoxes, so the mobile colours are
        /// still loaded and saved.
        /// </summary>
        public bool ShowMobileColorScheme
        {
            get { return pnlMobileColorScheme.Visible; }
            set { pnlMobileColorScheme.Visible = value; }
        }

        private TextBox[] ColorBoxes
        {
            get
            {
                // Each box's ID doubles as its XML element name, so renaming a control orphans its
                // saved value.
                return new[] { headerBackgroundColor, headerFontColor, headerLinkColor, headerFontHoverColor,
                    primaryColor, secondaryColor, textLinkColor, RequiredFieldBackground,
                    appBackgroundColor, circleColor1, circleColor2, circleColor3, circleColor4 };
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Captions are set on every request, postbacks included, because they are assigned
            // here rather than stored in the settings.
            lblLogos.Text = "Logos";
            lblSkinLogo.Text = "Logo";
            lblSkinLogoHelp.Text = "The logo shown in the site's header.";
            lblSkinLogoMobile.Text = "Mobile logo";
            lblSkinLogoMobileHelp.Text = "The logo shown on mobile devices.";
            btnRemove.Text = "Remove logos";
            lblHeader.Text = "Header";
            lblColorScheme.Text = "Colour scheme";
            lblHeaderBackgroundColor.Text = "Background colour";
            lblHeaderBackgroundColorHelp.Text = "The background colour of the header.";
            lblHeaderFontColor.Text = "Text colour";
            lblHeaderFontColorHelp.Text = "The colour of the header's text.";
            lblHeaderLinkColor.Text = "Link colour";
            lblHeaderLinkColorHelp.Text = "The colour of the header's links.";
            lblHeaderFontHoverColor.Text = "Hover colour";
            lblHeaderFontHoverColorHelp.Text = "The colour of a header link under the mouse.";
            lblPrimaryColor.Text = "Primary colour";
            lblPrimaryColorHelp.Text = "The main colour of the site.";
            lblSecondaryColor.Text = "Secondary colour";
            lblSecondaryColorHelp.Text = "The colour that goes with the primary colour.";
            lblTextLinkColor.Text = "Text link colour";
            lblTextLinkColorHelp.Text = "The colour of links in the text.";
            lblMobileColorScheme.Text = "Mobile colour scheme";
            lblAppBackgroundColor.Text = "App background colour";
            lblAppBackgroundColorHelp.Text = "The background colour of the mobile app.";
            lblCircleColors.Text = "Project icon colours";
            lblCircleColorsHelp.Text = "The four colours of the project icons.";

            // Only on the first GET; on a postback the boxes keep what the user posted, and
            // ShowSaved runs only after a write.
            if (!IsPostBack)
            {
                XElement settings = ReadSettings();
                foreach (TextBox box in ColorBoxes)
                    box.Text = (string)settings.Element(box.ID) ?? "";
                ShowSaved(settings);
            }
        }

        public void Save()
        {
            XElement settings = ReadSettings();
            foreach (TextBox box in ColorBoxes)
                settings.SetElementValue(box.ID, box.Text);
            // Logos are applied after the colours and written together, in one file write.
            SaveLogo(settings, "logo", fileLogo);
            SaveLogo(settings, "mobileLogo", fileMobile);
            WriteSettings(settings);
        }

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            XElement settings = ReadSettings();
            // A null upload makes SaveLogo delete the file and drop the element.
            SaveLogo(settings, "logo", null);
            SaveLogo(settings, "mobileLogo", null);
            WriteSettings(settings);
        }

        private XElement ReadSettings()
        {
            string path = Server.MapPath(SettingsFile);
            // With no file, an empty root is returned, so every lookup yields null until the first
            // save.
            return File.Exists(path) ? XElement.Load(path) : new XElement("skin");
        }

        private void WriteSettings(XElement settings)
        {
            string path = Server.MapPath(SettingsFile);
            // Creates App_Data so the first save succeeds when the folder does not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            settings.Save(path);
            ShowSaved(settings);
        }

        // Replaces the logo stored under name by the image chosen in upload, if any; a null upload removes it.
        private void SaveLogo(XElement settings, string name, FileUpload upload)
        {
            // A missing file or an extension outside the list leaves the stored logo untouched, so
            // saving without choosing an image keeps it.
            if (upload != null && (!upload.HasFile
                || Array.IndexOf(ImageExtensions, Path.GetExtension(upload.FileName).ToLowerInvariant()) < 0))
                return;
            string old = (string)settings.Element(name);
            // The previous file is deleted first, so a logo whose extension changes leaves no
            // stale copy.
            if (old != null)
                File.Delete(Server.MapPath(old));
            string url = null;
            if (upload != null)
            {
                Directory.CreateDirectory(Server.MapPath(LogoFolder));
                // For example, "Banner.PNG" in the logo slot passes the check as ".png" but is
                // stored as "~/Logos/logo.PNG", keeping the original case.
                url = LogoFolder + name + Path.GetExtension(upload.FileName);
                upload.SaveAs(Server.MapPath(url));
            }
            // A null url removes the element, which ShowSaved reads as no logo.
            settings.SetElementValue(name, url);
        }

        private void ShowSaved(XElement settings)
        {
            string logo = (string)settings.Element("logo"), mobileLogo = (string)settings.Element("mobileLogo");
            logoPreviewThumb.ImageUrl = logoPreview.ImageUrl = logo;
            mobilePreview.ImageUrl = mobileLogo;
            // spanLogo and btnRemove follow whether a path is stored, not whether the file exists.
            spanLogo.Visible = logo != null;
            span1.Visible = mobileLogo != null;
            btnRemove.Visible = logo != null || mobileLogo != null;
            lblExampleLink.Text = string.Format("<a href=\"#\" style=\"color: {0}\">Example link</a>",
                HttpUtility.HtmlAttributeEncode((string)settings.Element(textLinkColor.ID)));
        }
    }
}
