using System.Drawing;
using SDLocalization;
using VSDSupport;

namespace FX_Generator_Components
{
    /// <summary>
    /// State shared by the editor's panels: messages, icons, libraries and the selected tool.
    /// </summary>
    public static class ToolFunctions
    {
        /// <summary>
        /// Editing tools of the Tools toolbar
        /// </summary>
        public enum ToolType
        {
            SELECT_LAYER,
            DATA_EMITTER,
            LINE,
            CIRCLE,
            POLYGON,
            FILL_TOOL,
            ERASER,
            CAMERA,
            RESIZE_PLANE,
            ROTATE_PLANE,
            MOVE_PLANE
        }

        public static MsgTexts messages;
        public static IconSet icons;
        public static ColorPanel colorPanel;
        public static EffectLibrary templateLibrary;
        public static EffectLibrary effectLibrary;
        public static string pathLibrary;
        public static ToolType selectedTool = ToolType.SELECT_LAYER;
        public static Shell activeShell;
        public static float particleSize = 6f;

        /// <summary>
        /// Text of a message key in the current language
        /// </summary>
        public static string GetResourceMessage(string key)
        {
            return messages.getMessage(key);
        }

        /// <summary>
        /// Icon of the current icon set, at the given size
        /// </summary>
        public static Bitmap GetResourceIcon(string name, int width, int height)
        {
            return icons.GetIcon(name, width, height);
        }
    }
}
