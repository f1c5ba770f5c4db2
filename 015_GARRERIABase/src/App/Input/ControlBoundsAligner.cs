/*
 * Tracks one rectangle that covers a group frame control and, if one is given, a default control
 * placed by a label position, and lets callers move or resize that rectangle. recalcAreaBounds
 * fills the cached left, top, width and height from the two controls. The constructors and
 * EndLayout call it, and so do the Width and Height setters unless a BeginLayout/EndLayout batch
 * is open. Resizing changes only the frame control by the difference, while moving the origin
 * shifts both controls by the same offset. BeginLayout and EndLayout must alternate, or they
 * throw.
 */
using GARRERIA.Base.Layout;

namespace App.Input {
  class ControlBoundsAligner {
    private ControlBounds defaultControl;
    private int padLeft;
    private int padBottom;
    private AutoLabelPosition labelPosition;
    private ControlBounds groupFrameControl;
    /// <summary>
    /// True only between BeginLayout and EndLayout; while set, the Width and Height setters skip
    /// recalculation.
    /// </summary>
    private bool withinUpdate = false;
    /// <summary>
    /// Cached bounds, refreshed only by recalcAreaBounds or, for left and top, by the Origin
    /// setter.
    /// </summary>
    private int left, top;
    private int height;
    private int width;

    /// <summary>
    /// With no default control, recalcAreaBounds copies the frame's bounds, so labelPosition and
    /// the pads are never read.
    /// </summary>
    internal ControlBoundsAligner(ControlBounds groupFrameControl) {
      withinUpdate = false;
      defaultControl = null;
      this.groupFrameControl = groupFrameControl;
      recalcAreaBounds();
    }

    internal ControlBoundsAligner(ControlBounds defaultControl, AutoLabelPosition labelPosition,
        int padLeft, int padBottom, ControlBounds groupFrameControl) {
      withinUpdate = false;
      this.defaultControl = defaultControl;
      this.groupFrameControl = groupFrameControl;
      this.labelPosition = labelPosition;
      this.padLeft = padLeft;
      this.padBottom = padBottom;
      recalcAreaBounds();
    }

    /// <summary>
    /// Signals to the ControlBoundsAligner that it should start 
    /// batching changes. This should be paired with an invocation
    /// of EndLayout.
    /// </summary>
    public void BeginLayout() {
      if (withinUpdate) {
        throw new System.Exception("Can't call BeginUpdate twice");
      }
      // The frame's BeginUpdate runs before the flag is set, so if it throws, no batch is
      // considered open.
      groupFrameControl.BeginUpdate();
      withinUpdate = true;
    }

    /// <summary>
    /// Signals to the ControlBoundsAligner that it should stop batching and 
    /// recalculate/persist whatever changes were made since BeginLayout was
    /// called
    /// </summary>
    public void EndLayout() {
      if (!withinUpdate) {
        throw new System.Exception("Can't call EndUpdate unless BeginUpdate() has been called.");
      }
      withinUpdate = false;
      // After the batch closes, the default control is notified and the bounds are recomputed so
      // the cached values reflect every change made during the batch.
      groupFrameControl.EndUpdate();
      if (defaultControl != null) {
        defaultControl.NotifyDimensionsHaveChanged();
      }
      recalcAreaBounds();
    }

    /// <summary>
    /// Recalculates the area bounds from the group frame control and, if set, the default control.
    /// </summary>
    private void recalcAreaBounds() {
      //if this group does not depend on labels, it is defined by groupFrameControl
      if (defaultControl != null) {
        // Left label: left comes from the default control, top is the smaller Y, and width is the
        // frame width minus padLeft (a frame width of 200 with padLeft 20 gives 180).
        if (labelPosition == AutoLabelPosition.Left) {
          left = defaultControl.Location.X;
          if (groupFrameControl.Location.Y < defaultControl.Location.Y) {
            top = groupFrameControl.Location.Y;
          } else {
            top = defaultControl.Location.Y;
          }
          width = groupFrameControl.Width - padLeft;
          height = System.Math.Max(defaultControl.Height, groupFrameControl.Height);
        } else if (labelPosition == AutoLabelPosition.Top) {
          top = defaultControl.Location.Y;
          if (groupFrameControl.Location.X < defaultControl.Location.X) {
            left = groupFrameControl.Location.X;
          } else {
            left = defaultControl.Location.X;
          }
          height = groupFrameControl.Height - padBottom;
          width = System.Math.Max(defaultControl.Width, groupFrameControl.Width);
        } else {
          // For any other position the result is the union of both rectangles; a frame at Y 10
          // with bottom 40 and a default control at Y 20 with bottom 50 give top 10 and height 40.
          if (groupFrameControl.Location.Y < defaultControl.Location.Y) {
            top = groupFrameControl.Location.Y;
            if (defaultControl.Bounds.Bottom > groupFrameControl.Bounds.Bottom) {
              height = defaultControl.Bounds.Bottom - groupFrameControl.Location.Y;
            } else {
              height = groupFrameControl.Height;
            }
          } else {
            top = defaultControl.Location.Y;
            if (groupFrameControl.Bounds.Bottom > defaultControl.Bounds.Bottom) {
              height = groupFrameControl.Bounds.Bottom - defaultControl.Location.Y;
            } else {
              height = defaultControl.Height;
            }
          }
          if (groupFrameControl.Location.X < defaultControl.Location.X) {
            left = groupFrameControl.Location.X;
            if (defaultControl.Bounds.Right > groupFrameControl.Bounds.Right) {
              width = defaultControl.Bounds.Right - groupFrameControl.Location.X;
            } else {
              width = groupFrameControl.Width;
            }
          } else {
            left = defaultControl.Location.X;
            if (groupFrameControl.Bounds.Right > defaultControl.Bounds.Right) {
              width = groupFrameControl.Bounds.Right - defaultControl.Location.X;
            } else {
              width = defaultControl.Width;
            }
          }
        }
      } else {
        left = groupFrameControl.Location.X;
        top = groupFrameControl.Location.Y;
        width = groupFrameControl.Width;
        height = groupFrameControl.Height;
      }
    }

    public int Height {
      get {
        return height;
      }
      set {
        // The difference is measured against the cached height, not the frame's own height; a
        // cached 50 set to 70 grows the frame by 20. During a batch the cache is not refreshed, so
        // each set measures against the last recalculated value.
        int diff = value - Height;
        groupFrameControl.Height += diff;
        if (!withinUpdate) {
          recalcAreaBounds();
        }
      }
    }

    public System.Drawing.Point Origin {
      get {
        return new System.Drawing.Point(left, top);
      }
      set {
        // Setting the same origin changes nothing.
        if (!Origin.Equals(value)) {
          // xstart and ystart are the old origin minus the new one, so subtracting them moves the
          // origin, the frame and the default control, if any, by the same offset.
          int xstart = left - value.X;
          left -= xstart;
          int ystart = top - value.Y;
          top -= ystart;
          // Left and top were already updated directly above, so no recalculation runs here,
          // whether or not a batch is open.
          groupFrameControl.Location = new System.Drawing.Point(groupFrameControl.Location.X - xstart,
              groupFrameControl.Location.Y - ystart);
          if (defaultControl != null) {
            defaultControl.Location = new System.Drawing.Point(defaultControl.Location.X - xstart,
                defaultControl.Location.Y - ystart);
          }
        }
      }
    }

    public int Width {
      get {
        return width;
      }
      set {
        // Works like the Height setter: only the frame is resized, by the difference from the
        // cached width.
        int diff = value - Width;
        groupFrameControl.Width += diff;
        if (!withinUpdate) {
          recalcAreaBounds();
        }
      }
    }
  }
}
