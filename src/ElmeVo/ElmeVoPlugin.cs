/*
 * Tekla Structures plugin that builds wall reinforcement from a picked part and three picked
 * points. DefineInput stores the part identifier followed by the three points in pick order, then
 * hands the list to WallRebarBuilder.ProcessInputs. Run levels the builder's points to a common Z
 * in the part's coordinate system, opens a work plane whose X axis follows FirstPoint to
 * SecondPoint, and clamps the points to the wall's bounding box there. It then reopens the plane
 * with the axes swapped and runs RebarLayout and SectionBuilder. ClampPointsToWall and
 * ClampPointToSolid change the builder's Point objects in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using PluginBase = Tekla.Structures.Plugins.PluginBase;

using cs_net_lib;

namespace ElmeVo
{
    [Plugin("ElmeVo")]
    [PluginUserInterface("ElmeVo.ElmeVoForm")]
    [InputObjectDependency(PluginBase.InputObjectDependency.NOT_DEPENDENT)]
    public class ElmeVoPlugin : PluginBase
    {
        private WallRebarBuilder _builder;

        /// <summary>
        /// Stays null when DefineInput was not called on this instance, which makes Run process the
        /// list it is given.
        /// </summary>
        private List<InputDefinition> _inputs;
        public ElmeVoPlugin(PluginData data)
        {
            this._builder = new WallRebarBuilder(this, data);

        }

        public override List<InputDefinition> DefineInput()
        {
            Picker p = new Picker();

            this._inputs = new List<InputDefinition>();

            // The adds come only after all four picks, so when an exception is swallowed the list
            // is either complete or empty.
            try
            {
                var _localization = new CSLocalization(StringResources.cvr(24482));

                var s = _localization.GetText(StringResources.cvr(24775));
                ModelObject obj = p.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, s);
                s = _localization.GetText(StringResources.cvr(24801));
                Point pt2 = p.PickPoint(s);
                s = _localization.GetText(StringResources.cvr(24820));
                Point pt3 = p.PickPoint(s);

                s = _localization.GetText(StringResources.cvr(24731));

                Point pt = p.PickPoint(s);
                InputDefinition obj1 = new InputDefinition(obj.Identifier);
                InputDefinition ptIn2 = new InputDefinition(pt2);
                InputDefinition ptIn3 = new InputDefinition(pt3);
                InputDefinition ptIn = new InputDefinition(pt);
                this._inputs.Add(obj1);
                this._inputs.Add(ptIn2);
                this._inputs.Add(ptIn3);
                this._inputs.Add(ptIn);
            }
            catch
            {
            }
            _builder.ProcessInputs(_inputs);
            return this._inputs;
        }

        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                Security s = Security.GetInstance();
                s.SecretProgramNameString = StringResources.cvr(24750);
                s.SecretVersionNumberString = StringResources.cvr(29932);

                if (s.ObtainPermission(true))
                {
                    // Static id counter restarts at 0 on each run.
                    RebarSegment.InstanceCount = 0;

                    // The beam is inserted and deleted at once, so nothing stays in the model.
                    var _probeBeam = new Beam();
                    _probeBeam.Class = StringResources.cvr(24653);
                    _probeBeam.StartPoint = new Point(0.0, 0.0, 0.0);
                    _probeBeam.EndPoint = new Point(10.0, 0.0, 0.0);
                    _probeBeam.Profile.ProfileString = StringResources.cvr(24644);
                    _probeBeam.Insert();
                    _probeBeam.Delete();

                    if (this._inputs == null)
                    {
                        this._inputs = input;
                        _builder.ProcessInputs(this._inputs);
                    }

                    if (this._builder.IsValid)
                    {
                        var plane = new SetPlane(_builder.TeklaModel);
                        plane.Add(new Point[] { _builder.FirstPoint, _builder.SecondPoint, _builder.ThirdPoint });
                        plane.Begin(_builder.SelectedPart.GetCoordinateSystem());

                        // SecondPoint and ThirdPoint take FirstPoint's Z while the part's
                        // coordinate system is active.
                        _builder.SecondPoint.Z = _builder.FirstPoint.Z;
                        _builder.ThirdPoint.Z = _builder.FirstPoint.Z;

                        // Closes the part plane before the next plane is opened; it is not one of
                        // the pair closed in finally.
                        plane.End();

                        // The local X axis runs from first to second, and the local Y axis from
                        // the third point square onto that line, so the wall lies axis-aligned in
                        // the work plane that ClampPointsToWall uses.
                        Point _ptDown = Projection.PointToLine(_builder.ThirdPoint, new Tekla.Structures.Geometry3d.Line(_builder.FirstPoint, _builder.SecondPoint));
                        Vector _v3X = cs_net_lib.Geo.GetVectorLineSegment(_builder.FirstPoint, _builder.SecondPoint);
                        Vector _v3Y = cs_net_lib.Geo.GetVectorLineSegment(_builder.ThirdPoint, _ptDown);

                        SetPlane _plane1 = new SetPlane(_builder.TeklaModel);
                        _plane1.Add(new Point[] { _builder.FirstPoint, _builder.SecondPoint, _builder.ThirdPoint });
                        // The origin is a copy of SecondPoint, so later changes to the builder
                        // point do not move it.
                        _plane1.Begin(new Point(_builder.SecondPoint), _v3X, _v3Y);

                        // Select re-reads the part from the model before ClampPointsToWall takes
                        // its solid in this plane.
                        _builder.SelectedPart.Select();

                        ClampPointsToWall();

                        _plane1.End();

                        // The axes are swapped: Y now follows FirstPoint to SecondPoint and X runs
                        // from ThirdPoint toward that line, so in RebarLayout the first two points
                        // differ in Y.
                        _v3Y = cs_net_lib.Geo.GetVectorLineSegment(_builder.FirstPoint, _builder.SecondPoint);
                        _ptDown = Projection.PointToLine(_builder.ThirdPoint, new Tekla.Structures.Geometry3d.Line(_builder.FirstPoint, _builder.SecondPoint));

                        _v3X = cs_net_lib.Geo.GetVectorLineSegment(_builder.ThirdPoint, _ptDown);

                        // Unlike the first Begin, the origin here is the builder's SecondPoint
                        // itself, not a copy; both Begins of _plane1 are closed by the two Ends in
                        // finally.
                        _plane1.Begin(_builder.SecondPoint, _v3X, _v3Y);

                        try
                        {
                            var _layout = new RebarLayout(_builder);
                            _layout.BuildLayout();
                            var _sectionBuilder = new SectionBuilder(_layout, _builder);
                            _sectionBuilder.RunCuts();
                        }
                        catch (Exception _eRR)
                        {
                            MessageBox.Show(_eRR.Message);
                            return false;
                        }
                        finally
                        {
                            _plane1.End();
                            _plane1.End();
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message);
                return false;
            }

            // Returns true also when permission is refused.
            return true;

        }

        //--------------------------------------------------------------------------------
        static void ClampPointToSolid(Point _pt, List<Point> _pl, Solid _sld)
        {
            // A point inside the outline stays put; any other point has X and Y clamped separately
            // to the solid's bounds, and Z is untouched. Example: with X 0..3000 and Y 0..200,
            // (3500,-50) becomes (3000,0) and (1000,-50) becomes (1000,0).
            bool isInsideY = Geo.IsPointInsidePolygon2D(_pl, _pt, true);

            if (isInsideY == false)
            {
                if (Compare.GT(_pt.X, _sld.MaximumPoint.X))
                {
                    _pt.X = _sld.MaximumPoint.X;
                }
                else if (Compare.LT(_pt.X, _sld.MinimumPoint.X))
                {
                    _pt.X = _sld.MinimumPoint.X;
                }

                if (Compare.GT(_pt.Y, _sld.MaximumPoint.Y))
                {
                    _pt.Y = _sld.MaximumPoint.Y;
                }
                else if (Compare.LT(_pt.Y, _sld.MinimumPoint.Y))
                {
                    _pt.Y = _sld.MinimumPoint.Y;
                }
            }
        }

        void ClampPointsToWall()
        {
            // The outline is the solid's X-Y bounding rectangle at Z 0, so the inside test matches
            // the bounds used for clamping.
            Solid _sldWall = _builder.SelectedPart.GetSolid();
            var _outline = new List<Point>();
            Point _center = Geo.GetCenterPoint3D(_sldWall.MinimumPoint, _sldWall.MaximumPoint);

            _outline.Add(new Point(_sldWall.MinimumPoint.X, _sldWall.MinimumPoint.Y, 0));
            _outline.Add(new Point(_sldWall.MaximumPoint.X, _sldWall.MinimumPoint.Y, 0));
            _outline.Add(new Point(_sldWall.MaximumPoint.X, _sldWall.MaximumPoint.Y, 0));
            _outline.Add(new Point(_sldWall.MinimumPoint.X, _sldWall.MaximumPoint.Y, 0));

            ClampPointToSolid(_builder.FirstPoint, _outline, _sldWall);

            ClampPointToSolid(_builder.SecondPoint, _outline, _sldWall);

            ClampPointToSolid(_builder.ThirdPoint, _outline, _sldWall);

            // After clamping, each point's Z is set to the middle of the solid's Z range.
            _builder.FirstPoint.Z = _center.Z;

            _builder.SecondPoint.Z = _center.Z;

            _builder.ThirdPoint.Z = _center.Z;
        }
    }
}
