using Selmevex.Core.Framework.Formats;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Container for an item in the file format drop down combobox.
    /// Most importantly, it ties an IFormat object to the combobox UI.
    /// </summary>
    public class WorkspaceFormat
    {
        /// <summary>
        /// Both fields are set once; the combobox shows m_Name while Format carries the wrapped
        /// IFormat.
        /// </summary>
        private readonly string m_Name;
        private readonly IFormat m_Format;

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="format">The format object to wrap.</param>
        /// <param name="name">The name to use in the combobox UI.</param>
        public WorkspaceFormat(IFormat format, string name)
        {
            m_Format = format;
            m_Name = name;
        }

        /// <summary>
        /// Exposes the format object.
        /// </summary>
        public IFormat Format => m_Format;

        /// <summary>
        /// Used by CAD Transformer to label the file format in a drop down combobox.
        /// </summary>
        /// <returns>CAD Transformer format label</returns>
        public override string ToString()
        {
            // WorkspaceItem.Details also uses this text, so the combobox label appears after the
            // file name there.
            return m_Name;
        }
    }
}
