namespace VirtualUserControlLib.Interfaces
{
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;

    /// <summary>
    /// /Interface IButtonViewModel.
    /// </summary>
    public interface IButtonViewModel
    {
        /// <summary>
        /// /Button Caption.
        /// </summary>
        string ButtonCaption { get; }

        /// <summary>
        /// /Button BackGround Color.
        /// </summary>
        SolidColorBrush ButtonBackGround { get; }

        /// <summary>
        /// /Button Drop Shadow Effect.
        /// </summary>
        DropShadowEffect ButtonEffect { get; }

        /// <summary>
        /// /Button Tag.
        /// </summary>
        int ButtonTag { get; }

        /// <summary>
        /// /vOnButtonMouseDown.
        /// </summary>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        void vOnButtonMouseDown(object sender, MouseButtonEventArgs args);

        /// <summary>
        /// /v OnButtonMouseUP.
        /// </summary>
        /// <param name="sender">/sender.</param>
        /// <param name="args">/args.</param>
        void vOnButtonMouseUP(object sender, MouseButtonEventArgs args);

        /// <summary>
        /// /vUpdateElement.
        /// </summary>
        /// <param name="nColorIndexData">nColorIndexData.</param>
        void vUpdateElement(int nColorIndexData);
    }
}
