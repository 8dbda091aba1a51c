/*
 * Settings for publishing to a web export server, covering document identity, server connection
 * and credentials, image and thumbnail output, attachments, axis labels, units and view aspect
 * ratio. They are application settings with change notification, so bound UI can follow edits. The
 * two password properties give access to the same value, one in clear text and one in encrypted
 * form.
 */
using System.ComponentModel;
using System.Drawing;

using Selmevex.Core.Framework.Formats;
using Selmevex.Core.Framework.Preferences;
using Selmevex.Core.Framework.Primitives;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IMBEWebExportPreferences : ICoreApplicationSettings, INotifyPropertyChanged
    {
        string DocumentId { get; set; }
        string DocumentName { get; set; }
        string DocumentDescription { get; set; }
        NameValuePairs DocumentProperties { get; set; }
        string ServerBaseUrl { get; set; }
        bool EnableFullCertificateValidation { get; set; }
        /// <summary>
        /// ushort limits the timeout to the range 0 to 65535.
        /// </summary>
        ushort ServerTimeout { get; set; }
        string ServerUsername { get; set; }
        string ServerPassword { get; set; }  // Note that this is decrypted automatically (when get'ed) and encrypted automatically (when set'ed).
        string EncryptedServerPassword { get; set; }  // Used to access the *encrypted* version of the clear-text password.
        string TemplateFile { get; set; }
        /// <summary>
        /// A plain int, so this property itself sets no range on the quality value.
        /// </summary>
        int ImageQuality { get; set; }
        ReducedPointFont PointFont { get; set; }
        Color CrossSectionCapColor { get; set; }
        bool UsePartOccurrenceColor { get; set; }
        FileAttachments Attachments { get; set; }
        /// <summary>
        /// A size in kilobytes, held as a double so that fractional sizes are allowed.
        /// </summary>
        double MinimumPacketDownloadSizeInKilobytes { get; set; }
        string TemplateId { get; set; }
        /// <summary>
        /// Width and height are ushort values, so each must lie between 0 and 65535.
        /// </summary>
        ushort ThumbnailWidth { get; set; }
        ushort ThumbnailHeight { get; set; }
        bool AppendWhenRepublishing { get; set; }
        string ParentComponentId { get; set; }
        string PopupCalloutAttributes { get; set; }
        bool PopupCalloutAssembly { get; set; }

        string XAxisLabel { get; set; }
        string YAxisLabel { get; set; }
        string ZAxisLabel { get; set; }

        UnitOfMeasurement UnitOfMeasurement { get; set; }

        bool RemoveUndesiredIllustrationLines { get; set; }

        bool PreserveViewAspectRatio { get; set; }
        /// <summary>
        /// The ratio is held as a string, so parsing it is left to the code that reads it.
        /// </summary>
        string ViewAspectRatio { get; set; }
    }
}
