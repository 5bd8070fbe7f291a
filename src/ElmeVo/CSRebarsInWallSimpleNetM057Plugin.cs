/*
 * Tekla Structures plugin that picks one part and builds wall reinforcement from that part's
 * bounding box alone. DefineInput stores the picked part's identifier and hands the list to
 * WallRebarBuilder.ProcessInputs. Run gets permission from Security and sets a work plane at the
 * solid's minimum corner. It then derives FirstPoint, SecondPoint and ThirdPoint from the solid's
 * maximum X and Y, and passes the builder to RebarLayout and SectionBuilder. The two Begin calls
 * on the one SetPlane are closed by the two End calls in the finally block.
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
    [Plugin("CS_Rebars_in_wall_Simplified_Net_m057")]
    [PluginUserInterface("ElmeVo.CSRebarsInWallSimplifiedNetM057Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.NOT_DEPENDENT)]
    public class CSRebarsInWallSimpleNetM057Plugin : PluginBase
    {
        /// <summary>
        /// Holds the part, points and model that DefineInput and Run share; the same instance is
        /// passed to RebarLayout and SectionBuilder.
        /// </summary>
        private WallRebarBuilder _builder;

        /// <summary>
        /// Null until DefineInput runs on this instance; Run checks that to decide whether to
        /// process the list it receives.
        /// </summary>
        private List<InputDefinition> _inputs;
        public CSRebarsInWallSimpleNetM057Plugin(PluginData data)
        {
            this._builder = new WallRebarBuilder(this, data);

        }

        public override List<InputDefinition> DefineInput()
        {
            Picker p = new Picker();

            this._inputs = new List<InputDefinition>();

            // Any exception while picking is swallowed, so an empty list still goes to
            // ProcessInputs and is returned.
            try
            {
                var _localization = new CSLocalization(StringResources.cvr(24482));

                var s = _localization.GetText(StringResources.cvr(24775));
                ModelObject _pickedObject = p.PickObject(Picker.PickObjectEnum.PICK_ONE_PART, s);

                InputDefinition _partInput = new InputDefinition(_pickedObject.Identifier);
                this._inputs.Add(_partInput);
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
                Security _security = Security.GetInstance();
                _security.SecretProgramNameString = StringResources.cvr(24670);
                _security.SecretVersionNumberString = StringResources.cvr(29932);

                if (_security.ObtainPermission(true))
                {
                    // The counter is static, so it is reset here to make RebarSegment ids start at
                    // 0 on each run.
                    RebarSegment.InstanceCount = 0;

                    // The beam is inserted and deleted at once, so it leaves no object in the
                    // model.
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
                        plane.Begin(_builder.SelectedPart.GetCoordinateSystem());

                        Solid _sldWall = _builder.SelectedPart.GetSolid();

                        var _origin = _sldWall.MinimumPoint;
                        _origin.Z = 0;

                        var _xAxis = new Vector(1, 0, 0);
                        var _yAxis = new Vector(0, 1, 0);

                        // The origin is the solid's minimum point with Z set to 0, taken in the
                        // part's coordinate system; this second Begin is stacked on the first.
                        plane.Begin(_origin, _xAxis, _yAxis);

                        _sldWall = _builder.SelectedPart.GetSolid();


                        // The solid is re-read in the new plane. Example: if it reports maximum X
                        // 3000 and Y 200, the points become (0,200,0), (0,0,0) and (3000,0,0), so
                        // FirstPoint and SecondPoint differ only in Y.
                        _builder.FirstPoint = new Point(0, _sldWall.MaximumPoint.Y, 0);
                        _builder.SecondPoint = new Point(0, 0, 0);
                        _builder.ThirdPoint = new Point(_sldWall.MaximumPoint.X, 0, 0);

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
                            plane.End();
                            plane.End();
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message);
                return false;
            }
            return true;
        }

    }
}
