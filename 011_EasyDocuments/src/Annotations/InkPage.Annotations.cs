using System.Windows;

namespace EasyDocuments
{
    public partial class InkPage
    {
        /// <summary>
        /// Stops the page's playing annotations (GIFs, videos, sounds, Flash); those in player
        /// mode hide again until their action link plays them.
        /// </summary>
        public void reset_AnnotationPlayer()
        {
            foreach (UIElement child in Children)
            {
                if (!(child is IEasyPlayable played))
                    continue;
                if (played.IsPlaying)
                    played.Stop();
                if (played.IsEnabledPlayerMode)
                    child.Visibility = Visibility.Hidden;
            }
        }
    }
}
