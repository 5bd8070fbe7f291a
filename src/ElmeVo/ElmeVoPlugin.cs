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
        private WallRebarBuilder _sldPlugin;

        private List<InputDefinition> _sldInput;
        public ElmeVoPlugin(PluginData data)
        {
            this._sldPlugin = new WallRebarBuilder(this, data);

        }

        /// <summary>
        /// The picks come in a fixed order: part, point 2, point 3, point. ProcessInputs relies on
        /// that order. If a pick is cancelled the list stays short or empty, and it is still
        /// processed.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            Picker p = new Picker();

            this._sldInput = new List<InputDefinition>();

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
                this._sldInput.Add(obj1);
                this._sldInput.Add(ptIn2);
                this._sldInput.Add(ptIn3);
                this._sldInput.Add(ptIn);
            }
            catch
            {
            }
            _sldPlugin.ProcessInputs(_sldInput);
            return this._sldInput;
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
                    // Resets the Id counter so that repeated runs give the same Ids.
                    RebarSegment.InstanceCount = 0;

                    var _mdl_obj_A_virtual = new Beam();
                    _mdl_obj_A_virtual.Class = StringResources.cvr(24653);
                    _mdl_obj_A_virtual.StartPoint = new Point(0.0, 0.0, 0.0);
                    _mdl_obj_A_virtual.EndPoint = new Point(10.0, 0.0, 0.0);
                    _mdl_obj_A_virtual.Profile.ProfileString = StringResources.cvr(24644);
                    _mdl_obj_A_virtual.Insert();
                    bool isDeleteUserInputObj = _mdl_obj_A_virtual.Delete();

                    // Null when the model is being regenerated and DefineInput did not run in this
                    // instance; the stored input is then used.
                    var cc = this._sldInput;
                    if (cc == null)
                    {
                        this._sldInput = input;
                        _sldPlugin.ProcessInputs(this._sldInput);
                    }

                    if (this._sldPlugin.IsValid)
                    {
                        // Flattens the second and third points to the first point's Z in the
                        // part's own coordinate system before the points are clamped.
                        var plane = new SetPlane(_sldPlugin.TeklaModel);
                        plane.Add(new Point[] { _sldPlugin.FirstPoint, _sldPlugin.SecondPoint, _sldPlugin.ThirdPoint });
                        plane.Begin(_sldPlugin.SelectedPart.GetCoordinateSystem());

                        _sldPlugin.SecondPoint.Z = _sldPlugin.FirstPoint.Z;
                        _sldPlugin.ThirdPoint.Z = _sldPlugin.FirstPoint.Z;

                        plane.End();

                        // The local X axis runs from first to second, and the local Y axis from
                        // the third point square onto that line, so the wall lies axis-aligned in
                        // the work plane that cf_getExtreme uses.
                        Point _ptDown = Projection.PointToLine(_sldPlugin.ThirdPoint, new Tekla.Structures.Geometry3d.Line(_sldPlugin.FirstPoint, _sldPlugin.SecondPoint));
                        Vector _v3X = cs_net_lib.Geo.GetVectorLineSegment(_sldPlugin.FirstPoint, _sldPlugin.SecondPoint);
                        Vector _v3Y = cs_net_lib.Geo.GetVectorLineSegment(_sldPlugin.ThirdPoint, _ptDown);

                        SetPlane _plane1 = new SetPlane(_sldPlugin.TeklaModel);
                        _plane1.Add(new Point[] { _sldPlugin.FirstPoint, _sldPlugin.SecondPoint, _sldPlugin.ThirdPoint });
                        _plane1.Begin(new Point(_sldPlugin.SecondPoint), _v3X, _v3Y);

                        // The part is selected again so its solid is reported in the work plane
                        // that is now current.
                        _sldPlugin.SelectedPart.Select();

                        cf_getExtreme();

                        _plane1.End();

                        // The axes are rebuilt from the clamped points with X and Y swapped, so
                        // BuildLayout sees the wall in the orientation it expects.
                        _v3Y = cs_net_lib.Geo.GetVectorLineSegment(_sldPlugin.FirstPoint, _sldPlugin.SecondPoint);
                        _ptDown = Projection.PointToLine(_sldPlugin.ThirdPoint, new Tekla.Structures.Geometry3d.Line(_sldPlugin.FirstPoint, _sldPlugin.SecondPoint));

                        _v3X = cs_net_lib.Geo.GetVectorLineSegment(_sldPlugin.ThirdPoint, _ptDown);

                        _plane1.Begin(_sldPlugin.SecondPoint, _v3X, _v3Y);

                        try
                        {
                            var _transaction = new RebarLayout(_sldPlugin);
                            _transaction.BuildLayout();
                            var _sectionBuilder = new SectionBuilder(_transaction, _sldPlugin);
                            _sectionBuilder.RunCuts();
                        }
                        catch (Exception _eRR)
                        {
                            MessageBox.Show(_eRR.Message);
                            return false;
                        }
                        finally
                        {
                            // Two End calls match the two Begin calls made on _plane1.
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

        /// <summary>
        /// Clamps all three points in place to the wall's bounding rectangle in the current plane,
        /// then moves them to the height of the box centre.
        /// </summary>
        void cf_getExtreme()
        {
            Solid _sldWall = _sldPlugin.SelectedPart.GetSolid();
            var _s = new List<Point>();
            Point pto = Geo.GetCenterPoint3D(_sldWall.MinimumPoint, _sldWall.MaximumPoint);

            _s.Add(new Point(_sldWall.MinimumPoint.X, _sldWall.MinimumPoint.Y, 0));
            _s.Add(new Point(_sldWall.MaximumPoint.X, _sldWall.MinimumPoint.Y, 0));
            _s.Add(new Point(_sldWall.MaximumPoint.X, _sldWall.MaximumPoint.Y, 0));
            _s.Add(new Point(_sldWall.MinimumPoint.X, _sldWall.MaximumPoint.Y, 0));

            Point _ptSP = _sldPlugin.FirstPoint;
            List<Point> _pl = _s;
            Solid _sld = _sldWall;
            ClampPointToSolid(_ptSP, _pl, _sld);

            Point _ptEP = _sldPlugin.SecondPoint;
            List<Point> _pl1 = _s;
            Solid _sld1 = _sldWall;
            ClampPointToSolid(_ptEP, _pl1, _sld1);

            ClampPointToSolid(_sldPlugin.ThirdPoint, _s, _sldWall);

            _sldPlugin.FirstPoint.Z = pto.Z;

            _sldPlugin.SecondPoint.Z = pto.Z;

            _sldPlugin.ThirdPoint.Z = pto.Z;
        }
    }
}
