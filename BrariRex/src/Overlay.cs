/*
 * Base for drawings layered on a PictureView: setting Activate attaches or detaches the subclass's
 * paint handler on the view's PaintOverlay event and forces a repaint.
 */
namespace BrariRex {
    public abstract class Overlay {
        public Overlay(PictureView pv) {
            mPictureView = pv;
        }

        public virtual bool Activate {
            get => activate;
            // Detaching first when already active keeps repeated true assignments from attaching
            // the handler twice.
            set {
                if (activate) {
                    mPictureView.PaintOverlay -= Overlay_PaintOverlay;
                }

                activate = value;
                if (mPictureView == null) return;

                if (value) {
                    mPictureView.PaintOverlay += Overlay_PaintOverlay;
                } else {
                    mPictureView.PaintOverlay -= Overlay_PaintOverlay;
                }
                // Repaints the view so the overlay appears or disappears at once.
                mPictureView.Invalidate();
            }
        }
        public virtual void UpdatePicture() {

        }
        protected PictureView mPictureView;
        protected bool activate;
        protected abstract void Overlay_PaintOverlay(object sender, OverlayPaintEventArgs e);
    }
}
