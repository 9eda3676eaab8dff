/*
 * Keeps a camera's pose and lens settings and turns them into OpenTK view and projection matrices.
 * Both matrices are built lazily: setters that change pose or lens raise a dirty flag, and
 * GetViewMatrix or GetProjMatrix rebuilds a matrix only while its flag is set. ArcballCamera
 * orbits position around center on a sphere. It reads theta and phi from the current offset,
 * changes them by mouse deltas or fixed values, and writes the offset back; it also pans, zooms
 * and sets the near and far planes. Its methods write the protected fields directly rather than
 * through the setters, so such a change shows in the view matrix only once viewMatDirty is set.
 */
using System;
using OpenTK;
using System.Windows.Forms;

namespace LightViewer
{
    public class Camera
    {
        public enum ProjectionType
        {
            PERSPECTIVE, ORTHOGRAPHICS
        };


        /// <summary>
        /// Selects what the five-argument ArcballCamera.UpdatePosition does with a mouse delta:
        /// MODE_ROT orbits and MODE_TRANSL pans; any other value leaves the camera unchanged.
        /// </summary>
        public enum CameraMode
        {
            MODE_ROT = 0, MODE_TRANSL = 1,
        };

        protected Vector3 position;
        protected float fovy;

        public float Fovy
        {
            get
            {
                return fovy;
            }
            set
            {
                fovy = value;
                projMatDirty = true;
            }
        }
        protected float aspectRatio;

        public float AspectRatio
        {
            get
            {
                return aspectRatio;
            }
            set
            {
                aspectRatio = value;
                // Width follows from height, so changing the ratio also resizes the orthographic
                // box: height 10 with ratio 1.5 gives width 15.
                projMatDirty = true;
                width = height * aspectRatio;
            }
        }
        protected float near;

        public float Near
        {
            get
            {
                return near;
            }
            set
            {
                near = value;
                projMatDirty = true;
            }
        }
        protected float far;

        public float Far
        {
            get
            {
                return far;
            }
            set
            {
                far = value;
                projMatDirty = true;
            }
        }
        protected float height;

        public float Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
                // Width is computed from the stored ratio, so aspectRatio must be assigned before
                // Height, as both constructors do, or width uses the old ratio.
                width = aspectRatio * height;
                projMatDirty = true;
            }
        }
        /// <summary>
        /// Never assigned on its own, only derived from height and aspectRatio; orthographic
        /// projection and horizontal panning read it.
        /// </summary>
        protected float width;
        private ProjectionType projection;

        public ProjectionType Projection
        {
            get
            {
                return projection;
            }
            set
            {
                projection = value;
                projMatDirty = true;
            }
        }

        public CameraMode cameraMode;
        public bool mouseClicked;

        /// <summary>
        /// Both flags start true, so the first call to each getter builds its matrix even though
        /// the constructors write most fields directly.
        /// </summary>
        protected bool projMatDirty = true;
        protected bool viewMatDirty = true;


        /// <summary>
        /// The view matrix is built from position and forward only, so writing center alone changes
        /// nothing on screen until a method recomputes position or forward from it.
        /// </summary>
        public Vector3 center;
        private Matrix4 view;
        private Matrix4 proj;

        protected Vector3 forward;
        public Vector3 Forward
        {
            get
            {
                return forward;
            }

            set
            {
                forward = value;
                viewMatDirty = true;
            }
        }

        protected Vector3 up;
        public Vector3 Up
        {
            get
            {
                return up;
            }

            set
            {
                up = value;
                viewMatDirty = true;
            }
        }


        public Vector3 Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
                viewMatDirty = true;
            }
        }

        /// <summary>
        /// ArcballCamera uses this as its starting orbit radius and as the base of the near/far
        /// band in changeNearFar.
        /// </summary>
        protected float SAFEDISTANCE =1.0f;

        public Camera()
        {
            forward = -Vector3.UnitZ;
            Up = Vector3.UnitY;
            aspectRatio = 1.0f;
            near = 0.1f;
            far = 100.0f;
            fovy = ((float)Math.PI) / 4.0f;
            // Runs after aspectRatio is set, so the default orthographic box is 10 by 10, with
            // near 0.1 and far 100.
            Height = 10.0f;
            projection = ProjectionType.ORTHOGRAPHICS;
        }

        /// <summary>
        /// The position, forward and height arguments are stored, and width is derived from height.
        /// </summary>
        public Camera(Vector3 position, Vector3 forward, float aspectRatio, float fovy, float height)
        {
            this.position = position;
            this.forward = forward;
            Up = Vector3.UnitY;
            this.aspectRatio = aspectRatio;
            // Runs after this.aspectRatio is assigned, so width uses the ratio argument.
            Height = height;
            
            near = 0.1f;
            far = 100.0f;
            this.fovy = fovy;
            
            projection = ProjectionType.ORTHOGRAPHICS;
        }

        /// <summary>
        /// The view matrix is cached. Any code that changes position, forward or up must set
        /// viewMatDirty, as the Forward, Up and Position setters do.
        /// </summary>
        public Matrix4 GetViewMatrix()
        {
            if (viewMatDirty)
            {
                // LookAt aims at one step along forward, so only the direction of forward counts,
                // not its length; up must not be parallel to forward or the matrix is degenerate.
                view = Matrix4.LookAt(position, position + forward, Up);
                viewMatDirty = false;
            }
            return view;
        }


        public Matrix4 GetProjMatrix()
        {
            if (projMatDirty)
            {
                // Perspective uses fovy and aspectRatio, while orthographic uses width and height.
                // So fovy has no effect in orthographic mode, and height has none in perspective
                // mode.
                switch (projection)
                {
                    case ProjectionType.PERSPECTIVE:
                        proj = Matrix4.CreatePerspectiveFieldOfView(fovy, aspectRatio, near, far);
                        break;
                    case ProjectionType.ORTHOGRAPHICS:
                        proj = Matrix4.CreateOrthographic(width, height, near, far);
                        break;
                }
                projMatDirty = false;
            }
            return proj;
        }
    }

    public class ArcballCamera : Camera
    {
        /// <summary>
        /// Only cameraRotate writes these fields; the other methods declare locals or parameters
        /// with the same names, which hide them.
        /// </summary>
        public double theta;
        public double phi;


        /// <summary>
        /// Starts one SAFEDISTANCE from center at the origin on the -Y side. cametaToTop then keeps
        /// that azimuth and raises phi to its upper limit. changeNearFar(1, 0) gives near 0.5 and
        /// far 1.5, a band around that radius.
        /// </summary>
        public ArcballCamera()
        {
            Sensitivity = 300;
            position = new Vector3(0, -SAFEDISTANCE, 0);
            cametaToTop();
            changeNearFar(SAFEDISTANCE, 0);
        }
        /// <summary>
        /// Pixels of drag per radian: at 300, a 300-pixel move turns the camera by one radian.
        /// </summary>
        public float Sensitivity
        {
            get;
            set;
        }
        public void UpdatePosition(int dx, int dy)
        {
            // This overload measures its angles around the centre with Z as the pole, matching up.
            Vector3 rel = position - center;
            double theta = Math.Atan2(rel.Y, rel.X);
            double phi = Math.Atan2(Math.Sqrt(rel.X * rel.X + rel.Y * rel.Y), rel.Z);
            double r = rel.Length;
            // dx turns the camera around the Z axis through center. A positive dy lowers phi,
            // moving the camera toward +Z.
            theta += (float)(dx) / Sensitivity;
            phi -= dy / Sensitivity;
            // Keeps phi strictly between 0 and π, so the camera never lands on the Z axis, where
            // forward would be parallel to up.
            if (phi < 0.001745329278001762)
                phi = 0.001745329278001762;
            if (phi > 3.139847217811355)
                phi = 3.139847217811355;
            // Converts back with phi measured from +Z: sin(phi) scales the horizontal part and
            // cos(phi) gives the height. r is unchanged, so the orbit radius is kept.
            position.X = (float)(r * (Math.Sin(phi) * Math.Cos(theta)));
            position.Y = (float)(r * (Math.Sin(phi) * Math.Sin(theta)));
            position.Z = (float)(r * (Math.Cos(phi)));
            position = position + center;
            forward = -(position - center).Normalized();
            up = new Vector3(0, 0, 1);
            viewMatDirty = true;
        }


        public void UpdatePosition(int dx, int dy, Camera.CameraMode mode, int Wwidth, int Wheight)
        {
            if (mode == Camera.CameraMode.MODE_ROT)
            {
                // Here phi is elevation above the XY plane through center, not the polar angle of
                // the two-argument overload, and dx turns theta the opposite way.
                double theta = Math.Atan2(position.Y - center.Y, (position.X - center.X));
                double phi = Math.Atan2((position.Z - center.Z), Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y)));
                double r = Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y) + (position.Z - center.Z) * (position.Z - center.Z));
                theta = -dx / Sensitivity + theta;
                phi = phi + dy / Sensitivity;
                // Clamped from 0 to just under π/2, so the camera stays at or above the plane of
                // center and never reaches straight overhead, where forward would be parallel to
                // up (0,0,1).
                if (phi < 0.0)
                    phi = 0.0;
                if (phi > 1.5707788830897564)
                {
                    phi = 1.5707788830897564;
                }
                // A single add or subtract brings theta back into [0, 2π] when a step pushes it
                // just past either end.
                if (theta > Math.PI * 2)
                {
                    theta = theta - Math.PI * 2;
                }
                if (theta < 0)
                {
                    theta = theta + Math.PI * 2;
                }
                position.X = (float)(r * (Math.Cos(phi) * Math.Cos(theta)));
                position.Y = (float)(r * (Math.Cos(phi) * Math.Sin(theta)));
                position.Z = (float)(r * (Math.Sin(phi)));
                position = position + center;
                forward = -(position - center);
                up.X = 0;
                up.Y = 0;
                up.Z = 1;
                viewMatDirty = true;
            }
            else if (mode == Camera.CameraMode.MODE_TRANSL)
            {
                // Pans along whichever axis moved more and drops the other component. Pixels are
                // scaled to world units by the view size: dx 50 in a 500-pixel-wide window with
                // width 10 moves 1 unit. Wwidth and Wheight must be nonzero.
                if (Math.Abs(dx) > Math.Abs(dy))
                {
                    var vDU = (float)(dx) / Wwidth * width;
                    // Cross(forward, up) is the screen's horizontal direction. Moving center and
                    // position by the same vector keeps the viewing direction.
                    Vector3 transl = Vector3.Cross(forward, up);
                    transl = transl.Normalized();
                    center = center - vDU * transl;
                    position = position - vDU * transl;
                }
                else
                {
                    var vDU = (float)(dy) / Wheight * Height;
                    // This vector is perpendicular to forward and lies in the plane of forward and
                    // up, so the shift runs along the screen's vertical.
                    Vector3 transl = Vector3.Cross(forward, Vector3.Cross(forward, up));
                    transl = transl.Normalized();
                    center = center - vDU * transl;
                    position = position - vDU * transl;
                }
                viewMatDirty = true;
            }

        }

        public void microup()
        {
            position = position + new Vector3(0, 0, 0.00001f);
        }
        public void microdown()
        {
            position = position - new Vector3(0, 0, 0.00001f);
        }
        public void Zoom(float value)
        {
            if (Projection == Camera.ProjectionType.PERSPECTIVE)
            {
                double theta = Math.Atan2(position.Y - center.Y, (position.X - center.X));
                double phi = Math.Atan2((position.Z - center.Z), Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y)));
                double r = Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y) + (position.Z - center.Z) * (position.Z - center.Z));
                // Shrinks the radius by value only while the result stays above 1, so a step that
                // would bring the camera within one unit of center leaves r unchanged; a negative
                // value moves it outward. The angles are kept, so only the distance changes.
                if ((r - value) > 1)
                {
                    r = r - value;
                }                
                position.X = (float)(r * (Math.Cos(phi) * Math.Cos(theta)));
                position.Y = (float)(r * (Math.Cos(phi) * Math.Sin(theta)));
                position.Z = (float)(r * (Math.Sin(phi)));
                position = position + center;
            }
            else
            {
                // Scales height geometrically: value 100 multiplies it by 1.005^-100 ≈ 0.607, so
                // height 10 becomes about 6.07. Width follows through the setter, and height is
                // held at 0.1 or more.
                Height = (float)(Height * Math.Pow(1.005, -value));
                if (Height <= 0.1)
                    Height = 0.1f;
            }

            viewMatDirty = true;
            projMatDirty = true;
        }

        public void cametaToTop()
        {
            double theta = Math.Atan2(position.Y - center.Y, (position.X - center.X));
            double phi = Math.Atan2((position.Z - center.Z), Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y)));
            double r = Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y) + (position.Z - center.Z) * (position.Z - center.Z));
            // Keeps radius and azimuth and puts phi just under π/2, so the camera sits almost
            // straight above center without forward becoming parallel to up (0,0,1).
            phi = 1.570621756585442;
            position.X = (float)(r * (Math.Cos(phi) * Math.Cos(theta)));
            position.Y = (float)(r * (Math.Cos(phi) * Math.Sin(theta)));
            position.Z = (float)(r * (Math.Sin(phi)));
            position = position + center;
            forward = -(position - center);
            up.X = 0;
            up.Y = 0;
            up.Z = 1;
            viewMatDirty = true;
        }

        public void cameraTo0degree()
        {
            double theta = Math.Atan2(position.Y - center.Y, (position.X - center.X));
            double phi = Math.Atan2((position.Z - center.Z), Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y)));
            double r = Math.Sqrt((position.X - center.X) * (position.X - center.X) + (position.Y - center.Y) * (position.Y - center.Y) + (position.Z - center.Z) * (position.Z - center.Z));
            // With phi 0 the camera moves to the height of center and looks horizontally at it,
            // keeping radius and azimuth.
            phi = 0;
            position.X = (float)(r * (Math.Cos(phi) * Math.Cos(theta)));
            position.Y = (float)(r * (Math.Cos(phi) * Math.Sin(theta)));
            position.Z = (float)(r * (Math.Sin(phi)));
            position = position + center;
            forward = -(position - center);
            up.X = 0;
            up.Y = 0;
            up.Z = 1;
            viewMatDirty = true;
        }
        public void cameraRotate(double degree)
        {
            // Starts from the current angles, measured as UpdatePositionByPhiTheta measures them.
            Vector3 rel = position - center;
            theta = Math.Atan2(rel.X, rel.Y);
            phi = Math.Atan2(rel.Z, Math.Sqrt(rel.X * rel.X + rel.Y * rel.Y));
            // This theta runs from +Y toward +X. Subtracting the angle in radians therefore makes
            // a positive degree orbit counterclockwise as seen from +Z.
            UpdatePositionByPhiTheta(theta - ((degree * Math.PI) / 180.0f), phi);

            viewMatDirty = true;
        }
        public void UpdatePositionByPhiTheta(double theta, double phi)
        {
            // The radius is measured from the centre. In this method theta is
            // measured from the Y axis, because the sin and cos terms are swapped compared with
            // the other methods.
            double r = (position - center).Length;
            // Applies the same elevation limits as cametaToTop and wraps theta, so callers may
            // pass angles slightly outside those ranges; the radius is kept.
            if (phi < 0.0)
                phi = 0.0;
            if (phi > 1.570621756585442)
            {
                phi = 1.570621756585442;
            }
            if (theta > Math.PI * 2)
            {
                theta = theta - Math.PI * 2;
            }
            if (theta < 0)
            {
                theta = theta + Math.PI * 2;
            }
            position.X = (float)(r * (Math.Cos(phi) * Math.Sin(theta)));
            position.Y = (float)(r * (Math.Cos(phi) * Math.Cos(theta)));
            position.Z = (float)(r * (Math.Sin(phi)));
            position = position + center;
            forward = -(position - center);
            up = new Vector3(0, 0, 1);
            viewMatDirty = true;
        }
        public void setCenterTo0()
        {
            var diff = center;
            center.X = 0;
            center.Y = 0;
            center.Z = 0;
            // Subtracting the old center keeps the camera's offset from center: center (2,0,0) and
            // position (2,0,5) become (0,0,0) and (0,0,5), so the view direction is unchanged.
            position = position + center - diff;
            viewMatDirty = true;
        }
        
        public void changeNearFar(double bandx10, double offset)
        {
            // Centres a depth band of bandx10 at SAFEDISTANCE + offset: bandx10 4 and offset 2
            // give near 1 and far 5.
            near = (float)(SAFEDISTANCE + offset - bandx10 / 2);
            far = (float)(SAFEDISTANCE + offset + bandx10 / 2);
            viewMatDirty = true;
            projMatDirty = true;
        }

        public void changeNearFar()
        {
            // A depth range of ±999999 around the eye, which an orthographic projection accepts,
            // so geometry in front of and behind the camera stays within depth.
            near = (float)(-999999);
            far = (float)( 999999);
            viewMatDirty = true;
            projMatDirty = true;
        }
        public void setHeightDirectly(double height)
        {
            // In perspective mode height is left unchanged and only the dirty flags are set;
            // otherwise the value is held at 0.1 or more, as in orthographic Zoom.
            if (Projection != Camera.ProjectionType.PERSPECTIVE)
            {
                Height = (float)height;
                if (Height <= 0.1)
                    Height = 0.1f;
            }
            viewMatDirty = true;
            projMatDirty = true;
        }
    }
}
