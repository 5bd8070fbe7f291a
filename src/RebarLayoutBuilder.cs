/*
 * Builds Tekla rebar groups for wall reinforcement from a list of PairedPoint layers, whose
 * element 0 gives the bar shape and whose Point1.X values give the spacing between bars. Each
 * public builder runs Prepare on the first pair and turns the X gaps into an exact-spacings list.
 * It sets vertical levels from the wall solid's Z range, the covers and the conversion sign, then
 * fills a polygon, takes class, name and numbering from one rebarLayersInWallProperties entry,
 * inserts the group and records it in mModelObjects. The builders also change the first layer's
 * end points in place, shifting them by half the stirrup diameter, so the order of those shifts
 * and of the reads that follow decides the geometry. The private helpers pull crossing end legs
 * apart, replace a bent polygon by a straight bar of the same developed length, and add side bars
 * at lapped or free ends of hooked layers.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Catalogs;

/// <summary>
/// Static class whose only member field is a constant; all other state lives in the layer, argument
/// and parent objects passed in.
/// </summary>
internal static class RebarLayoutBuilder
{
    /// <summary>
    /// Gap, in model units, that SeparateOverlappingEnds puts on each side of the crossing point of
    /// two end legs; a crossing at X = 500 puts the two end points at 490 and 510.
    /// </summary>
    private const double minimalDistanceBetweenStirrupAndLayer = 10.0;

    /// <summary>
    /// Builds two opposing open groups, both named from properties entry 2, whose horizontal legs
    /// overlap. The first starts at the layer's start end and the second, offset in X by one
    /// stirrup diameter, starts at its far end. The list must not be empty. Shape comes from
    /// element 0 only and the group's extent from the last element's Point1.X.
    /// </summary>
    public static void CreateStirrupGroups(List<PairedPoint> verticalStirrups)
    {
        // Prepare runs before any coordinate of the first pair is read, so every value below sees
        // its result.
        verticalStirrups[0].Prepare();

        BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;

        System.Collections.ArrayList rebarSpacings = new System.Collections.ArrayList();
        // Spacings are the absolute X gaps between consecutive layers in list order; Point1.X
        // values 0, 200 and 450 give [200, 250].
        for (int index = 1; index < verticalStirrups.Count; ++index)
        {
            rebarSpacings.Add(Math.Abs(verticalStirrups[index - 1].mLayer.Point1.X - verticalStirrups[index].mLayer.Point1.X));
        }
        // With a single layer there is no gap, so the group switches to exact-number spacing. The
        // one entry, 1.0, is then the bar count, which requests a single bar.
        if (rebarSpacings.Count == 0)
        {
            rebarSpacings.Add(1.0);
            spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
        }

        // The wall solid's MaximumPoint.Z and MinimumPoint.Z set the top and bottom levels of
        // every horizontal leg below.
        Solid wallSolid = verticalStirrups[0].mLayer.mArgument.mParent.mWall;

        // Half of the 15D horizontal dimension stored for this bar diameter; the two groups' legs
        // later overlap by twice this value.
        double horizontal15diameter = verticalStirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mHorizontalDimension15D[verticalStirrups[0].mLayer.mArgument.mdiameter] / 2.0;
        // If no horizontal distance is configured, half the layer length is used. The length is
        // taken before the end shift at the next step.
        double horizontalDistance = verticalStirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mHorizontalDistance.GetValueOrDefault(verticalStirrups[0].mLayer.Length() / 2.0);

        double bendRadius = verticalStirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mBendRadius[verticalStirrups[0].mLayer.mArgument.mdiameter];

        // Pulls both ends of the layer inward by half a stirrup diameter, assuming Point1 has the
        // smaller Y. With Y from 0 to 1000 and a stirrup of 10 the layer becomes 5 to 995. This
        // edits the shared layer, so a second call would shrink it again.
        verticalStirrups[0].mLayer.Point1.Y += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        verticalStirrups[0].mLayer.Point2.Y -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;

        // The stirrup line is shortened by the same amount, so the polygon corners later taken
        // from it stay level with the layer ends.
        verticalStirrups[0].mStirrupLine.Point1.Y += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        verticalStirrups[0].mStirrupLine.Point2.Y -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;

        // The length is measured after the shrink. Then half-15D is capped at the full length and
        // the horizontal distance at half of it, so a distance of 1200 on a 990 layer becomes 495.
        double layerLength = cs_net_lib.Geo.GetDistanceBeetveenTwoPoints2D(verticalStirrups[0].mLayer.Point1, verticalStirrups[0].mLayer.Point2);
        if (cs_net_lib.Compare.GT(horizontal15diameter, layerLength))
            horizontal15diameter = layerLength;
        if (cs_net_lib.Compare.GT(horizontalDistance, layerLength))
            horizontalDistance = layerLength / 2;

        var wallRebarGroup = new RebarGroup();

        wallRebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        // Both groups of this method get the same ArrayList instance for their spacings.
        wallRebarGroup.Spacings = rebarSpacings;
        wallRebarGroup.SpacingType = spacingType;

        Point point1;
        point1 = new Point(verticalStirrups[0].mLayer.Point1);
        // Top level is wall top minus top cover minus half a stirrup diameter, then signed. MaxZ
        // 300, cover 30 and stirrup 10 give 265, or −265 when Sign is −1.
        point1.Z = wallSolid.MaximumPoint.Z - verticalStirrups[0].mLayer.mArgument.mCoverTop - verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point1.Z = point1.Z * verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        Point point2 = new Point(verticalStirrups[0].mLayer.Point2);
        point2.Z = wallSolid.MaximumPoint.Z - verticalStirrups[0].mLayer.mArgument.mCoverTop - verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point2.Z = point2.Z * verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        wallRebarGroup.StartPoint = new Point(point1);

        // An exact-number group ends at the same layer's far end. An exact-spacings group ends at
        // the last layer's Point1.X with every other coordinate taken from point1, so it spans the
        // bars in X.
        if (spacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
        {
            wallRebarGroup.EndPoint = new Point(point2);
        }
        else
        {
            wallRebarGroup.EndPoint = new Point(point1);
            wallRebarGroup.EndPoint.X = verticalStirrups[verticalStirrups.Count - 1].mLayer.Point1.X;
        }

        // Polygon order is point3, point4, point1, point31. That is a bottom leg running back to
        // the start, a rise to the top at the stirrup line, and a top leg reaching out to point3's
        // Y, a C shape opening toward +Y.
        var rebarPolygon = new Polygon();

        Point point4 = new Point(point1);
        // Bottom level is wall bottom plus bottom cover plus half a stirrup diameter, signed like
        // the top level.
        point4.Z = wallSolid.MinimumPoint.Z + verticalStirrups[0].mLayer.mArgument.mCoverBottom + verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point4.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;
        Point point3 = new Point(point4);
        // The legs end horizontalDistance plus half-15D from the start. With 500 and 90 they reach
        // 590 in.
        point3.Y += horizontalDistance + horizontal15diameter;

        Point point31 = new Point(point3);
        point31.Z = point1.Z;

        rebarPolygon.Points.Add(point3);
        rebarPolygon.Points.Add(point4);

        // point1 is moved to the stirrup line only after StartPoint was copied from it, so the
        // group start keeps the layer Y while the polygon corner uses the stirrup line Y.
        point1.Y = verticalStirrups[0].mStirrupLine.Point1.Y;
        rebarPolygon.Points.Add(point1);

        rebarPolygon.Points.Add(point31);

        wallRebarGroup.Polygons.Add(rebarPolygon);

        // Size is the bar diameter converted to an integer and written as text, so 12.0 becomes
        // "12".
        wallRebarGroup.Size = System.Convert.ToInt32(verticalStirrups[0].mLayer.mArgument.mdiameter).ToString();

        wallRebarGroup.Grade = verticalStirrups[0].mLayer.mArgument.mgrade;
        wallRebarGroup.Father = verticalStirrups[0].mLayer.mArgument.mParent.mPart;

        wallRebarGroup.FromPlaneOffset = 0.0;

        // Class depends on mConv through GetClass; name, prefix and start number are read straight
        // from properties entry 2.
        wallRebarGroup.Class = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].GetClass(verticalStirrups[0].mLayer.mArgument.mConv);
        wallRebarGroup.Name = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarName;
        wallRebarGroup.NumberingSeries.Prefix = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarPrefix;
        wallRebarGroup.NumberingSeries.StartNumber = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarStartnumber;

        // A single radius is given for all bends of the polygon.
        wallRebarGroup.RadiusValues.Add(bendRadius);

        // The user property is set and the group recorded in mModelObjects only when Insert
        // succeeds. A failed insert leaves nothing recorded and does not throw here.
        if (wallRebarGroup.Insert())
        {
            wallRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarType);
            verticalStirrups[0].mLayer.mArgument.mModelObjects.Add(wallRebarGroup);
        }

        // The second group shares the first group's spacing list and spacing type. Its start and
        // end are copied from the first group, so it covers the same run of bars.
        var wallRebarGroup1 = new RebarGroup();

        wallRebarGroup1.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        wallRebarGroup1.Spacings = rebarSpacings;
        wallRebarGroup1.SpacingType = spacingType;

        wallRebarGroup1.StartPoint = new Point(wallRebarGroup.StartPoint);
        wallRebarGroup1.EndPoint = new Point(wallRebarGroup.EndPoint);

        // point1 and point2 are rebuilt from the layer because point1 was moved onto the stirrup
        // line for the first polygon.
        point1 = new Point(verticalStirrups[0].mLayer.Point1);
        point1.Z = wallSolid.MaximumPoint.Z - verticalStirrups[0].mLayer.mArgument.mCoverTop - verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point1.Z = point1.Z * verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        point2 = new Point(verticalStirrups[0].mLayer.Point2);
        point2.Z = wallSolid.MaximumPoint.Z - verticalStirrups[0].mLayer.mArgument.mCoverTop - verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point2.Z = point2.Z * verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        rebarPolygon = new Polygon();

        // polygons for the stirrups observing the direction of the layer
        if (verticalStirrups[0].mLayer.mReversed == false)
        {
            // The second group and its corners move one stirrup diameter along X, toward +X unless
            // the layer is reversed, so its bars sit beside the first group's bars instead of on
            // them.
            wallRebarGroup1.StartPoint.X += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            wallRebarGroup1.EndPoint.X += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            point1.X += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            point2.X += verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
        }
        else
        {
            wallRebarGroup1.StartPoint.X -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            wallRebarGroup1.EndPoint.X -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            point1.X -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
            point2.X -= verticalStirrups[0].mLayer.mArgument.mstirrupDiameter;
        }

        point4 = new Point(point1);
        point4.Z = wallSolid.MinimumPoint.Z + verticalStirrups[0].mLayer.mArgument.mCoverBottom + verticalStirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point4.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        // point21 is the bottom corner at the far end, raised by the vertical offset.
        Point point21 = new Point(point4);
        point21.Y = point2.Y;
        // The offset is added in the unsigned frame. With Sign −1 a Z of −260 becomes 260, then
        // 280 with an offset of 20, and −280 after signing back.
        point21.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;
        point21.Z += verticalStirrups[0].mLayer.mArgument.mVerticalOffset;
        point21.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        Point point22 = new Point(point21);
        // The bottom leg of this group stops at horizontalDistance minus half-15D from the start,
        // so it overlaps the first group's leg by the full 15D value. With 500 and 90, 590 against
        // 410 leaves 180 of overlap.
        point22.Y = point4.Y + horizontalDistance - horizontal15diameter;

        Point point23 = new Point(point2);
        point23.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;
        point23.Z *= verticalStirrups[0].mLayer.mArgument.mConv.Sign;

        Point point24 = new Point(point23);
        point24.Y = point22.Y;

        // Polygon order is point24, point23, point21, point22. That is a top leg, a drop at the
        // far end taken from the stirrup line's Point2.Y, and a bottom leg, a C shape opening
        // toward −Y.
        rebarPolygon.Points.Add(point24);
        point23.Y = verticalStirrups[0].mStirrupLine.Point2.Y;
        rebarPolygon.Points.Add(point23);
        rebarPolygon.Points.Add(point21);
        rebarPolygon.Points.Add(point22);

        wallRebarGroup1.Polygons.Add(rebarPolygon);

        wallRebarGroup1.Size = System.Convert.ToInt32(verticalStirrups[0].mLayer.mArgument.mdiameter).ToString();
        wallRebarGroup1.Grade = verticalStirrups[0].mLayer.mArgument.mgrade;
        wallRebarGroup1.Father = verticalStirrups[0].mLayer.mArgument.mParent.mPart;

        wallRebarGroup1.FromPlaneOffset = 0.0;

        wallRebarGroup1.Class = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].GetClass(verticalStirrups[0].mLayer.mArgument.mConv);
        wallRebarGroup1.Name = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarName;
        wallRebarGroup1.NumberingSeries.Prefix = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarPrefix;
        wallRebarGroup1.NumberingSeries.StartNumber = verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarStartnumber;

        wallRebarGroup1.RadiusValues.Add(bendRadius);

        if (wallRebarGroup1.Insert())
        {
            wallRebarGroup1.SetUserProperty(StringResources.GetStringFromCharCode(24628), verticalStirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarType);
            verticalStirrups[0].mLayer.mArgument.mModelObjects.Add(wallRebarGroup1);
        }
    }

    /// <summary>
    /// Builds the straight bottom bar group, the top bar group whose ends are hooked, lapped or
    /// closed, and the side bars at the lapped or free ends. All share one spacing list derived
    /// from the layers' X gaps. Entry 2 names the bars when the layer mode marks a stirrup at
    /// either end. Otherwise entries 4 (bottom), 3 (top) and 1 (sides) are used.
    /// </summary>
    public static void CreateHookedBarGroups(List<PairedPoint> layers)
    {
        layers[0].Prepare();

        BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;

        System.Collections.ArrayList rebarSpacings = new System.Collections.ArrayList();
        for (int index = 1; index < layers.Count; ++index)
        {
            rebarSpacings.Add(Math.Abs(layers[index - 1].mLayer.Point1.X - layers[index].mLayer.Point1.X));
        }
        if (rebarSpacings.Count == 0)
        {
            rebarSpacings.Add(1.0);
            spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
        }

        Solid wallSolid = layers[0].mLayer.mArgument.mParent.mWall;

        // Hook lengths for this diameter less half a stirrup diameter. The start value also sets
        // the top bar's hook legs and the end value the side bars' legs.
        double startHookLength = layers[0].mLayer.mArgument.mParent.mRebarDimensions.mStartHookLength[layers[0].mLayer.mArgument.mdiameter] - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        double endHookLength = layers[0].mLayer.mArgument.mParent.mRebarDimensions.mEndHookLength[layers[0].mLayer.mArgument.mdiameter] - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        double bendRadius = layers[0].mLayer.mArgument.mParent.mRebarDimensions.mBendRadius[layers[0].mLayer.mArgument.mdiameter];

        double layerLength = cs_net_lib.Geo.GetDistanceBeetveenTwoPoints2D(layers[0].mLayer.Point1, layers[0].mLayer.Point2);
        // Each hook is capped at the layer length less one stirrup diameter; a 900 hook on an 800
        // layer with a 10 stirrup becomes 790.
        if (cs_net_lib.Compare.GT(startHookLength, layerLength - layers[0].mLayer.mArgument.mstirrupDiameter))
            startHookLength = layerLength - layers[0].mLayer.mArgument.mstirrupDiameter;
        if (cs_net_lib.Compare.GT(endHookLength, layerLength - layers[0].mLayer.mArgument.mstirrupDiameter))
            endHookLength = layerLength - layers[0].mLayer.mArgument.mstirrupDiameter;

        // The two stirrup flags are read from the layer mode before it is overwritten with 7. From
        // here on they are the only record of that mode, and a repeat call on the same layer would
        // see neither.
        bool stirrupAtStart = layers[0].mLayer.mArgument.mLayerMode == 11;
        bool stirrupAtEnd = layers[0].mLayer.mArgument.mLayerMode == 12;
        layers[0].mLayer.mArgument.mLayerMode = 7;

        // When both edges are Closed they are reset to None. The Closed branches below therefore
        // act only when exactly one edge is Closed.
        if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Closed && layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Closed)
        {
            layers[0].mLayer.mStartEdge = RebarLine.EdgeFlag.None;
            layers[0].mLayer.mEndEdge = RebarLine.EdgeFlag.None;
        }

        #region ADD BOTTOM LONG. REBARS

        var bottomRebarGroup = new RebarGroup();

        bottomRebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        // The bottom group gets its own copy because its first or last spacing may be changed
        // below; the top and side groups keep the unchanged list.
        bottomRebarGroup.Spacings = new System.Collections.ArrayList(rebarSpacings.ToArray());
        bottomRebarGroup.SpacingType = spacingType;

        Point startPoint = new Point(layers[0].mLayer.Point1);
        // The start is shifted along X only with no stirrup flag and no Closed edge. mOrientation
        // selects mShiftSN or mShiftEW, and mReversed the sign.
        if (!stirrupAtStart && !stirrupAtEnd && layers[0].mLayer.mStartEdge != RebarLine.EdgeFlag.Closed && layers[0].mLayer.mEndEdge != RebarLine.EdgeFlag.Closed)
        {
            if (layers[0].mLayer.mArgument.mOrientation)
            {
                if (!layers[0].mLayer.mReversed)
                    startPoint.X += layers[0].mLayer.mArgument.mParent.mShiftSN;
                else
                    startPoint.X -= layers[0].mLayer.mArgument.mParent.mShiftSN;
            }
            else if (!layers[0].mLayer.mReversed)
            {
                startPoint.X += layers[0].mLayer.mArgument.mParent.mShiftEW;
            }
            else
            {
                startPoint.X -= layers[0].mLayer.mArgument.mParent.mShiftEW;
            }
        }
        // A hooked or lapped start is pulled inward along +Y by mEdgeOffset, unless a stirrup flag
        // is set.
        if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Hook || layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Lap)
        {
            if (!stirrupAtStart && !stirrupAtEnd)
                startPoint.Y += layers[0].mLayer.mArgument.mParent.mEdgeOffset;
        }
        startPoint.Z = wallSolid.MinimumPoint.Z + layers[0].mLayer.mArgument.mCoverBottom + layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        startPoint.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        Point endPoint = new Point(layers[0].mLayer.Point2);
        // The end point is shifted under the same conditions as the start, but here the sign comes
        // from mAlternating rather than mReversed.
        if (!stirrupAtStart && !stirrupAtEnd && layers[0].mLayer.mStartEdge != RebarLine.EdgeFlag.Closed && layers[0].mLayer.mEndEdge != RebarLine.EdgeFlag.Closed)
        {
            if (layers[0].mLayer.mArgument.mOrientation)
            {
                if (!layers[0].mLayer.mArgument.mAlternating)
                    endPoint.X += layers[0].mLayer.mArgument.mParent.mShiftSN;
                else
                    endPoint.X -= layers[0].mLayer.mArgument.mParent.mShiftSN;
            }
            else if (!layers[0].mLayer.mArgument.mAlternating)
            {
                endPoint.X += layers[0].mLayer.mArgument.mParent.mShiftEW;
            }
            else
            {
                endPoint.X -= layers[0].mLayer.mArgument.mParent.mShiftEW;
            }
        }
        // A hooked or lapped end is pulled inward along −Y by mEdgeOffset, mirroring the start.
        if (layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Hook || layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Lap)
        {
            if (!stirrupAtStart && !stirrupAtEnd)
                endPoint.Y -= layers[0].mLayer.mArgument.mParent.mEdgeOffset;
        }
        endPoint.Z = wallSolid.MinimumPoint.Z + layers[0].mLayer.mArgument.mCoverBottom + layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        endPoint.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        bottomRebarGroup.StartPoint = new Point(startPoint);

        if (spacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
        {
            bottomRebarGroup.EndPoint = new Point(endPoint);
        }
        else
        {
            // When the first layer is reversed its shifted start moves the other way, so the first
            // spacing grows by twice the shift. Spacings [200, 200] with a shift of 15 become
            // [230, 200]. Otherwise, if the last layer is reversed, the last spacing shrinks by
            // the same amount. Only one end is adjusted.
            if (layers[0].mLayer.mArgument.mOrientation)
            {
                if (layers[0].mLayer.mReversed)
                {
                    double firstSpacing = (double)bottomRebarGroup.Spacings[0];
                    firstSpacing += 2 * layers[0].mLayer.mArgument.mParent.mShiftSN;
                    bottomRebarGroup.Spacings[0] = firstSpacing;
                }
                else if (layers[layers.Count - 1].mLayer.mReversed)
                {
                    int lastIndex = bottomRebarGroup.Spacings.Count - 1;
                    double lastSpacing = (double)bottomRebarGroup.Spacings[lastIndex];
                    lastSpacing -= 2 * layers[0].mLayer.mArgument.mParent.mShiftSN;
                    bottomRebarGroup.Spacings[lastIndex] = lastSpacing;
                }
            }
            else if (layers[0].mLayer.mReversed)
            {
                double firstSpacing = (double)bottomRebarGroup.Spacings[0];
                firstSpacing += 2 * layers[0].mLayer.mArgument.mParent.mShiftEW;
                bottomRebarGroup.Spacings[0] = firstSpacing;
            }
            else if (layers[layers.Count - 1].mLayer.mReversed)
            {
                int lastIndex = bottomRebarGroup.Spacings.Count - 1;
                double lastSpacing = (double)bottomRebarGroup.Spacings[lastIndex];
                lastSpacing -= 2 * layers[0].mLayer.mArgument.mParent.mShiftEW;
                bottomRebarGroup.Spacings[lastIndex] = lastSpacing;
            }
            // The group's end takes the last layer's unshifted Point1.X; its Y and Z come from the
            // already shifted and leveled startPoint.
            bottomRebarGroup.EndPoint = new Point(startPoint);
            bottomRebarGroup.EndPoint.X = layers[layers.Count - 1].mLayer.Point1.X;
        }

        // The bottom bar is a straight two-point bar. The same startPoint and endPoint objects are
        // reused in the top polygon when an edge is Closed.
        var rebarPolygon = new Polygon();
        rebarPolygon.Points.Add(startPoint);
        rebarPolygon.Points.Add(endPoint);
        bottomRebarGroup.Polygons.Add(rebarPolygon);

        bottomRebarGroup.Size = System.Convert.ToInt32(layers[0].mLayer.mArgument.mdiameter).ToString();
        bottomRebarGroup.Grade = layers[0].mLayer.mArgument.mgrade;
        bottomRebarGroup.Father = layers[0].mLayer.mArgument.mParent.mPart;

        bottomRebarGroup.FromPlaneOffset = 0.0;

        // With a stirrup flag the bottom bar is named from entry 2, otherwise from entry 4; the
        // user property below follows the same choice.
        if (stirrupAtStart | stirrupAtEnd)
        {
            bottomRebarGroup.Class = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].GetClass(layers[0].mLayer.mArgument.mConv);
            bottomRebarGroup.Name = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarName;
            bottomRebarGroup.NumberingSeries.Prefix = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarPrefix;
            bottomRebarGroup.NumberingSeries.StartNumber = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarStartnumber;
        }
        else
        {
            bottomRebarGroup.Class = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[4].GetClass(layers[0].mLayer.mArgument.mConv);
            bottomRebarGroup.Name = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[4].RebarName;
            bottomRebarGroup.NumberingSeries.Prefix = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[4].RebarPrefix;
            bottomRebarGroup.NumberingSeries.StartNumber = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[4].RebarStartnumber;
        }
        bottomRebarGroup.RadiusValues.Add(bendRadius);

        // With a Closed edge the bottom group is not inserted; its two points instead become the
        // bottom run of the closed top polygon.
        if (layers[0].mLayer.mStartEdge != RebarLine.EdgeFlag.Closed && layers[0].mLayer.mEndEdge != RebarLine.EdgeFlag.Closed)
        {
            if (layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.All ||
                layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.Bottom ||
                layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.BottomWithSides)
            {
                // Crossing end legs are separated before Insert, so the inserted shape already
                // carries the change.
                SeparateOverlappingEnds(bottomRebarGroup.Polygons[0] as Polygon);
                if (bottomRebarGroup.Insert())
                {
                    if (!stirrupAtStart && !stirrupAtEnd)
                        bottomRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[4].RebarType);
                    else
                        bottomRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarType);
                    layers[0].mLayer.mArgument.mModelObjects.Add(bottomRebarGroup);
                }
            }
        }

        #endregion

        // Stirrup-flag, hooked and Closed ends are shortened by half a stirrup diameter now, after
        // the bottom bar and before the top bar reads the stirrup line. Lapped ends are shortened
        // only after the top bar.
        if (stirrupAtStart || layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Hook || layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Closed)
        {
            layers[0].mLayer.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            layers[0].mStirrupLine.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        }
        if (stirrupAtEnd || layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Hook || layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Closed)
        {
            layers[0].mLayer.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            layers[0].mStirrupLine.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        }

        #region ADD TOP LONG. REBARS

        var topRebarGroup = new RebarGroup();

        topRebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        // The top group shares the unchanged spacing list with the side bars created at the end.
        topRebarGroup.Spacings = rebarSpacings;
        topRebarGroup.SpacingType = spacingType;

        // Top corners sit at the stirrup line ends, which already carry the half-diameter shift
        // for stirrup, hooked or closed ends.
        Point point1 = new Point(layers[0].mStirrupLine.Point1);
        point1.Z = wallSolid.MaximumPoint.Z - (layers[0].mLayer.mArgument.mCoverTop + layers[0].mLayer.mArgument.mstirrupDiameter / 2);
        point1.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        Point point2 = new Point(layers[0].mStirrupLine.Point2);
        point2.Z = wallSolid.MaximumPoint.Z - (layers[0].mLayer.mArgument.mCoverTop + layers[0].mLayer.mArgument.mstirrupDiameter / 2);
        point2.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        topRebarGroup.StartPoint = new Point(point1);

        if (spacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
        {
            topRebarGroup.EndPoint = new Point(point2);
        }
        else
        {
            topRebarGroup.EndPoint = new Point(point1);
            topRebarGroup.EndPoint.X = layers[layers.Count - 1].mLayer.Point1.X;
        }

        var topPolygon = new Polygon();

        Point point3 = new Point(point1);
        // The hook level adds the vertical offset before signing, so the hook legs sit above the
        // bottom bar level by that offset.
        point3.Z = wallSolid.MinimumPoint.Z + layers[0].mLayer.mArgument.mCoverBottom + layers[0].mLayer.mArgument.mstirrupDiameter / 2 + layers[0].mLayer.mArgument.mVerticalOffset;
        point3.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        // The hook points are prepared with default Y values here. Each edge branch below sets the
        // final Y from the layer's own end.
        Point point4 = new Point(point3);
        point4.Y += startHookLength;

        Point point21 = new Point(point3);
        point21.Y = point2.Y;

        Point point22 = new Point(point21);
        point22.Y -= startHookLength;

        // A hooked start opens the polygon with its leg, going from point4 back to point3 at the
        // layer start. A Closed start opens with endPoint then startPoint, a bottom run back to
        // the start, so the bar forms a loop.
        if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Hook)
        {
            point4.Y = layers[0].mLayer.Point1.Y + startHookLength;
            topPolygon.Points.Add(point4);
            point3.Y = layers[0].mLayer.Point1.Y;
            topPolygon.Points.Add(point3);
        }
        else if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Closed)
        {
            topPolygon.Points.Add(endPoint);
            startPoint.Y = layers[0].mLayer.Point1.Y;
            topPolygon.Points.Add(startPoint);
        }

        topPolygon.Points.Add(point1);
        // A lapped start without stirrup flags moves the top corner inward by
        // mDesiredOuterRebarDistance. The list holds point1 itself, so point1 changes too, and
        // CreateStartSideRebar later takes the same distance off again.
        if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Lap && !stirrupAtStart && !stirrupAtEnd)
        {
            (topPolygon.Points[topPolygon.Points.Count - 1] as Point).Y += layers[0].mLayer.mArgument.mParent.mDesiredOuterRebarDistance;
        }

        topPolygon.Points.Add(point2);
        // A lapped end without stirrup flags moves point2 inward by the same distance.
        // CreateEndSideRebar adds it back before building the side bar.
        if (layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Lap && !stirrupAtStart && !stirrupAtEnd)
        {
            (topPolygon.Points[topPolygon.Points.Count - 1] as Point).Y -= layers[0].mLayer.mArgument.mParent.mDesiredOuterRebarDistance;
        }
        else if (layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Hook)
        {
            point21.Y = layers[0].mLayer.Point2.Y;
            topPolygon.Points.Add(point21);
            point22.Y = layers[0].mLayer.Point2.Y - startHookLength;
            topPolygon.Points.Add(point22);
        }
        else if (layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Closed)
        {
            endPoint.Y = layers[0].mLayer.Point2.Y;
            topPolygon.Points.Add(endPoint);
            topPolygon.Points.Add(startPoint);
        }

        topRebarGroup.Polygons.Add(topPolygon);

        topRebarGroup.Size = System.Convert.ToInt32(layers[0].mLayer.mArgument.mdiameter).ToString();
        topRebarGroup.Grade = layers[0].mLayer.mArgument.mgrade;
        topRebarGroup.Father = layers[0].mLayer.mArgument.mParent.mPart;

        topRebarGroup.FromPlaneOffset = 0.0;

        // TrueHook comes from the same properties entry used for naming. It only takes effect when
        // neither stirrup flag is set.
        bool trueHook = false;
        if (!stirrupAtStart && !stirrupAtEnd)
        {
            topRebarGroup.Class = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].GetClass(layers[0].mLayer.mArgument.mConv);
            topRebarGroup.Name = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].RebarName;
            topRebarGroup.NumberingSeries.Prefix = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].RebarPrefix;
            topRebarGroup.NumberingSeries.StartNumber = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].RebarStartnumber;
            trueHook = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].TrueHook;
        }
        else
        {
            topRebarGroup.Class = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].GetClass(layers[0].mLayer.mArgument.mConv);
            topRebarGroup.Name = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarName;
            topRebarGroup.NumberingSeries.Prefix = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarPrefix;
            topRebarGroup.NumberingSeries.StartNumber = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarStartnumber;
            trueHook = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].TrueHook;
        }
        topRebarGroup.RadiusValues.Add(bendRadius);

        // The top bar is placed for All, Top or TopWithSides. With a stirrup flag it is also
        // placed for Bottom or BottomWithSides, because && binds tighter than ||.
        if (layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.All ||
            layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.Top ||
            layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.TopWithSides ||
            (stirrupAtStart | stirrupAtEnd) &&
            (layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.Bottom ||
             layers[0].mLayer.mArgument.mPlacement == SegmentDetail.PlacementType.BottomWithSides))
        {
            SeparateOverlappingEnds(topRebarGroup.Polygons[0] as Polygon);
            // StraightenHooks swaps the polygon for a straight bar from point1 to point2 and moves
            // point2 in place. The caller's point2 handed on to the end side bar therefore
            // includes the end leg length.
            if (trueHook && !stirrupAtStart && !stirrupAtEnd)
                StraightenHooks(topPolygon, point1, point2);

            if (topRebarGroup.Insert())
            {
                if (!stirrupAtStart && !stirrupAtEnd)
                    topRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[3].RebarType);
                else
                    topRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[2].RebarType);
                layers[0].mLayer.mArgument.mModelObjects.Add(topRebarGroup);
            }
        }

        #endregion

        // Lapped ends are shortened only now, so the top bar reached the unshortened stirrup line
        // while the side bars read the shortened layer ends.
        if (layers[0].mLayer.mStartEdge == RebarLine.EdgeFlag.Lap)
        {
            layers[0].mLayer.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            layers[0].mStirrupLine.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        }
        if (layers[0].mLayer.mEndEdge == RebarLine.EdgeFlag.Lap)
        {
            layers[0].mLayer.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            layers[0].mStirrupLine.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        }

        // The top group serves as the template for each side bar. The start side gets the top
        // start corner and the bottom start point, the end side the matching end points, and both
        // use the end hook length.
        CreateStartSideRebar(layers[0].mLayer, rebarSpacings, spacingType, stirrupAtStart, stirrupAtEnd, topRebarGroup, point1, startPoint, endHookLength);
        CreateEndSideRebar(layers[0].mLayer, rebarSpacings, spacingType, stirrupAtStart, stirrupAtEnd, topRebarGroup, point2, endPoint, endHookLength);
    }

    /// <summary>
    /// Builds one group, named from properties entry 0, for a bar that runs along the bottom and up
    /// at the start, across the top, and down at the far end. It then returns along the lower level
    /// to the start leg, with both free legs sized from hook lengths or from a bend table.
    /// </summary>
    public static void CreateBentBarGroup(List<PairedPoint> layers)
    {
        layers[0].Prepare();

        BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;

        System.Collections.ArrayList rebarSpacings = new System.Collections.ArrayList();
        for (int index = 1; index < layers.Count; ++index)
        {
            rebarSpacings.Add(Math.Abs(layers[index - 1].mLayer.Point1.X - layers[index].mLayer.Point1.X));
        }
        if (rebarSpacings.Count == 0)
        {
            rebarSpacings.Add(1.0);
            spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
        }

        Solid wallSolid = layers[0].mLayer.mArgument.mParent.mWall;
        double bendRadius = layers[0].mLayer.mArgument.mParent.mRebarDimensions.mBendRadius[layers[0].mLayer.mArgument.mdiameter];

        // Both the layer and its stirrup line are shortened by half a stirrup diameter at each end
        // before any corner is derived.
        layers[0].mLayer.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        layers[0].mLayer.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;

        layers[0].mStirrupLine.Point1.Y += layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        layers[0].mStirrupLine.Point2.Y -= layers[0].mLayer.mArgument.mstirrupDiameter / 2;

        var wallRebarGroup = new RebarGroup();

        wallRebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        wallRebarGroup.Spacings = rebarSpacings;
        wallRebarGroup.SpacingType = spacingType;

        Point point1;
        point1 = new Point(layers[0].mLayer.Point1);
        point1.Z = wallSolid.MaximumPoint.Z
                 - layers[0].mLayer.mArgument.mCoverTop
                 - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        point1.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        Point point2 = new Point(layers[0].mLayer.Point2);
        point2.Z = wallSolid.MaximumPoint.Z
                 - layers[0].mLayer.mArgument.mCoverTop
                 - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        point2.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        wallRebarGroup.StartPoint = new Point(point1);

        if (spacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
        {
            wallRebarGroup.EndPoint = new Point(point2);
        }
        else
        {
            wallRebarGroup.EndPoint = new Point(point1);
            wallRebarGroup.EndPoint.X = layers[layers.Count - 1].mLayer.Point1.X;
        }

        // Both leg lengths default to five bar diameters, 60 for a 12 bar. A catalog item found
        // for this diameter and grade replaces them with its 90° or 135° hook length less half a
        // stirrup diameter.
        RebarItem rebarItem = layers[0].mLayer.mArgument.mParent.GetRebarItem(layers[0].mLayer.mArgument.mdiameter, layers[0].mLayer.mArgument.mgrade);
        double rebarDistanceAfterBending = layers[0].mLayer.mArgument.mdiameter * 5;
        double rebarDistanceAfterBending2 = layers[0].mLayer.mArgument.mdiameter * 5;
        if (rebarItem != null)
        {
            if (layers[0].mLayer.mArgument.mbendAngle90)
            {
                rebarDistanceAfterBending = rebarItem.HookLength90Degrees - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
                rebarDistanceAfterBending2 = rebarItem.HookLength90Degrees - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            }
            else
            {
                rebarDistanceAfterBending = rebarItem.HookLength135Degrees - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
                rebarDistanceAfterBending2 = rebarItem.HookLength135Degrees - layers[0].mLayer.mArgument.mstirrupDiameter / 2;
            }
        }

        // The bend table is used only when mBendOption is non-zero, mIsEurope is set and a table
        // exists. Its result overrides the catalog lengths.
        if (layers[0].mLayer.mArgument.mParent.mBendOption != 0 && layers[0].mLayer.mArgument.mParent.mIsEurope && layers[0].mLayer.mArgument.mParent.mrebarBendtable != null)
        {
            double mMinLimit = 0;
            double mBear_s_Area = layers[0].mLayer.mArgument.mParent.parameters_BB1(layers[0].mLayer.mArgument.mdiameter);
            double mRebarItemMinBendDiameter = layers[0].mLayer.mArgument.mParent.parameters_BB2(layers[0].mLayer.mArgument.mdiameter);
            double mConcreteGrade = 0;
            double mMinRebarCallOut = 0;
            InterpolationTable.GridValue bendValue;
            // With mOrientation set, the configured SN grade and call-out values are used when
            // present, falling back to the computed ones. Otherwise the computed EW and default
            // values are used directly.
            if (layers[0].mLayer.mArgument.mOrientation)
            {
                double concreteGradeDefault = layers[0].mLayer.mArgument.mParent.parameters_BB0SN(layers[0].mLayer.mArgument.mdiameter);
                mConcreteGrade = layers[0].mLayer.mArgument.mParent.mConcreteGradeSN.GetValueOrDefault(concreteGradeDefault);
                mMinRebarCallOut = layers[0].mLayer.mArgument.mParent.mMinRebarCallOutSN.GetValueOrDefault(layers[0].mLayer.mArgument.mParent.parameters_BB3(layers[0].mLayer.mArgument.mdiameter));
            }
            else
            {
                mConcreteGrade = layers[0].mLayer.mArgument.mParent.parameters_BB0EW(layers[0].mLayer.mArgument.mdiameter);
                mMinRebarCallOut = layers[0].mLayer.mArgument.mParent.parameters_BB3(layers[0].mLayer.mArgument.mdiameter);
            }
            // The lookup key is the smallest of the four values; 4, 7, 5 and 6 give 4.
            mMinLimit = System.Math.Min(mBear_s_Area, mRebarItemMinBendDiameter);
            mMinLimit = System.Math.Min(mMinLimit, mConcreteGrade);
            mMinLimit = System.Math.Min(mMinLimit, mMinRebarCallOut);
            bendValue = layers[0].mLayer.mArgument.mParent.mrebarBendtable.Lookup(mMinLimit, layers[0].mLayer.mArgument.mdiameter);
            // Option 1 gives the two legs different lengths, the secondary and tertiary values.
            // Any other non-zero option gives both legs the primary value.
            if (layers[0].mLayer.mArgument.mParent.mBendOption == 1)
            {
                rebarDistanceAfterBending = bendValue.SecondaryValue;
                rebarDistanceAfterBending2 = bendValue.TertiaryValue;
            }
            else
            {
                rebarDistanceAfterBending = bendValue.PrimaryValue;
                rebarDistanceAfterBending2 = bendValue.PrimaryValue;
            }
        }

        // Outside the European case both lengths are scaled by √2/2, that is cos 45°, so 60
        // becomes about 42.43.
        if (!layers[0].mLayer.mArgument.mParent.mIsEurope)
        {
            rebarDistanceAfterBending = Math.Sqrt(2) * rebarDistanceAfterBending / 2;
            rebarDistanceAfterBending2 = Math.Sqrt(2) * rebarDistanceAfterBending2 / 2;
        }

        var rebarPolygon = new Polygon();

        // point3 is the bottom corner below the start. point4 is the start leg end, one leg length
        // along +Y.
        Point point3 = new Point(point1);
        point3.Z = wallSolid.MinimumPoint.Z
                 + layers[0].mLayer.mArgument.mCoverBottom
                 + layers[0].mLayer.mArgument.mstirrupDiameter / 2;
        point3.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        Point point4 = new Point(point3);
        point4.Y += rebarDistanceAfterBending2;

        // point21 is the far bottom corner, raised by the vertical offset in the unsigned frame as
        // in the other builders.
        Point point21 = new Point(point3);
        point21.Y = point2.Y;
        point21.Z *= layers[0].mLayer.mArgument.mConv.Sign;
        point21.Z += layers[0].mLayer.mArgument.mVerticalOffset;
        point21.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        // point5 and point6 begin as the return run at the offset level and its upward tail, but
        // both are moved onto the start leg further down.
        Point point5 = new Point(point21);
        point5.Y = point1.Y + layers[0].mLayer.mArgument.mdiameter * 1.5;
        Point point6 = new Point(point5);
        point6.Z *= layers[0].mLayer.mArgument.mConv.Sign;
        point6.Z += rebarDistanceAfterBending;
        point6.Z *= layers[0].mLayer.mArgument.mConv.Sign;

        // Polygon order is point4, point3, point1, point2, point21, point5, point6. point1 and
        // point2 take the stirrup line Y only here, after their copy into the group points.
        rebarPolygon.Points.Add(point4);
        rebarPolygon.Points.Add(point3);
        point1.Y = layers[0].mStirrupLine.Point1.Y;
        rebarPolygon.Points.Add(point1);
        point2.Y = layers[0].mStirrupLine.Point2.Y;
        rebarPolygon.Points.Add(point2);
        point21.Y = layers[0].mLayer.Point2.Y;
        rebarPolygon.Points.Add(point21);
        rebarPolygon.Points.Add(point5);
        rebarPolygon.Points.Add(point6);

        wallRebarGroup.Polygons.Add(rebarPolygon);

        // adjust the min length rule
        Point mPoint0 = new Point(point3.X, point3.Y, point21.Z);
        // mPoint0 lies below point3 at point21's level. Where the start leg meets that level,
        // point3 moves onto it, so the start corner sits at the same height as the far-end return.
        // Nothing changes when no intersection segment is returned.
        LineSegment mChamfer = Intersection.LineToLine(new Line(point3, point1), new Line(mPoint0, point21));
        if (mChamfer != null)
        {
            cs_net_lib.Geo.CopyPointPosition(point3, mChamfer.Point1);
        }

        // update. Projection Point to line solution
        point4.Z = point3.Z;
        if (layers[0].mLayer.Point1.Y != layers[0].mStirrupLine.Point1.Y)
        {
            point4.Y += bendRadius;
            point6.Z += bendRadius;
        }
        // point6 is projected onto the start leg line and point5 copied onto point3. The return
        // run then ends at the start corner and its tail rises along the start leg.
        cs_net_lib.Geo.CopyPointPosition(point6, Projection.PointToLine(point6, new Line(point3, point1)));
        cs_net_lib.Geo.CopyPointPosition(point5, point3);

        // tilt
        int mKorr = 1;
        if (layers[0].mLayer.mArgument.mParent.mGap == 1)
        {
            mKorr = -1;
        }

        // Outside the 90° case both legs are cut to 1.5 × (stirrup diameter + bend radius) from
        // their corners. With 10 and 24 that gives 51, plus a bend radius when added above.
        if (layers[0].mLayer.mArgument.mbendAngle90 == false)
        {
            point4.Y -= rebarDistanceAfterBending2;
            point4.Y += 1.5 * (layers[0].mLayer.mArgument.mstirrupDiameter + bendRadius);
            mPoint0 = cs_net_lib.Geo.MovePointOnLine(point6, point5, rebarDistanceAfterBending);
            cs_net_lib.Geo.CopyPointPosition(point6, cs_net_lib.Geo.MovePointOnLine(mPoint0, point6, 1.5 * (layers[0].mLayer.mArgument.mstirrupDiameter + bendRadius)));
            Point mPointNew1 = new Point(point4);
            Point mPointNew2 = new Point(point6);
            // Copies of point4 and point6 are inserted before the tilt, so the short straight legs
            // stay in the polygon. The original point4 and point6, still first and last, then
            // become the tilted tips.
            rebarPolygon.Points.Insert(1, mPointNew1);
            rebarPolygon.Points.Insert(rebarPolygon.Points.Count - 1, mPointNew2);

            // A SetPlane is built on the model's work plane handler with point6, point1 and point2
            // added. It is begun at point6 with axes from the tail direction and a vector made by
            // swapping its Y and Z, and point6 is edited in that plane until End.
            Vector mVectorRebarPolygon = cs_net_lib.Geo.GetVectorLineSegment(point6, point5);
            Vector mVectorRebarPolygon2 = new Vector(0, mVectorRebarPolygon.Z, mVectorRebarPolygon.Y);
            cs_net_lib.SetPlane mPlane = new cs_net_lib.SetPlane(layers[0].mLayer.mArgument.mParent.mWorkPlaneHandler);
            mPlane.Add(new Point[] { point6, point1, point2 });
            mPlane.Begin(point6, mVectorRebarPolygon, mVectorRebarPolygon2);
            // In that plane the tip moves one leg length along X and sideways by mKorr, the sign
            // flipped for back bars. X is capped at point1.X.
            if (layers[0].mLayer.mArgument.mConv.Position == RebarSegment.BarPosition.Back)
            {
                point6.X += rebarDistanceAfterBending;
                point6.Y -= rebarDistanceAfterBending * mKorr;
                if (cs_net_lib.Compare.GT(point6.X, point1.X))
                {
                    point6.X = point1.X;
                    point6.Y = point1.X * -mKorr;
                }
            }
            else
            {
                point6.X += rebarDistanceAfterBending;
                point6.Y += rebarDistanceAfterBending * mKorr;
                if (cs_net_lib.Compare.GT(point6.X, point1.X))
                {
                    point6.X = point1.X;
                    point6.Y = point1.X * mKorr;
                }
            }
            mPlane.End();
            // The same plane setup is repeated for the start leg tip point4, using the second leg
            // length.
            mPlane = new cs_net_lib.SetPlane(layers[0].mLayer.mArgument.mParent.mWorkPlaneHandler);
            mPlane.Add(new Point[] { point4, point1, point2 });
            mPlane.Begin(point4, mVectorRebarPolygon, mVectorRebarPolygon2);
            if (layers[0].mLayer.mArgument.mConv.Position == RebarSegment.BarPosition.Back)
            {
                point4.X += rebarDistanceAfterBending2;
                point4.Y -= rebarDistanceAfterBending2 * mKorr;
                if (cs_net_lib.Compare.GT(point4.X, point1.X))
                {
                    point4.X = point1.X;
                    point4.Y = point1.X * -mKorr;
                }
            }
            else
            {
                point4.X += rebarDistanceAfterBending2;
                point4.Y += rebarDistanceAfterBending2 * mKorr;
                if (cs_net_lib.Compare.GT(point4.X, point1.X))
                {
                    point4.X = point1.X;
                    point4.Y = point1.X * mKorr;
                }
            }
            mPlane.End();
        }
        else if (layers[0].mLayer.mArgument.mConv.Position != RebarSegment.BarPosition.Back)
        {
            if (cs_net_lib.Compare.GT(point6.Z, point1.Z) && mKorr == 1)
            {
                point6.Z = point1.Z;
            }
            else if (cs_net_lib.Compare.LT(point6.Z, point1.Z) && mKorr == -1)
            {
                point6.Z = point1.Z;
            }
        }
        else if (layers[0].mLayer.mArgument.mConv.Position == RebarSegment.BarPosition.Back)
        {
            if (cs_net_lib.Compare.GT(point6.Z, point1.Z) && mKorr == -1)
            {
                point6.Z = point1.Z;
            }
            else if (cs_net_lib.Compare.LT(point6.Z, point1.Z) && mKorr == 1)
            {
                point6.Z = point1.Z;
            }
        }

        wallRebarGroup.Size = System.Convert.ToInt32(layers[0].mLayer.mArgument.mdiameter).ToString();
        wallRebarGroup.Grade = layers[0].mLayer.mArgument.mgrade;
        wallRebarGroup.Father = layers[0].mLayer.mArgument.mParent.mPart;

        wallRebarGroup.FromPlaneOffset = 0.0;

        wallRebarGroup.Class = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].GetClass(layers[0].mLayer.mArgument.mConv);
        wallRebarGroup.Name = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarName;
        wallRebarGroup.NumberingSeries.Prefix = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarPrefix;
        wallRebarGroup.NumberingSeries.StartNumber = layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarStartnumber;
        wallRebarGroup.RadiusValues.Add(bendRadius);

        // With TrueHook set the bent polygon is replaced by a straight bar of the same developed
        // length before Insert.
        if (layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].TrueHook)
            StraightenHooks(rebarPolygon, point1, point2);

        if (wallRebarGroup.Insert())
        {
            wallRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), layers[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarType);
            layers[0].mLayer.mArgument.mModelObjects.Add(wallRebarGroup);
        }
    }

    /// <summary>
    /// Builds one group, named from properties entry 0, for a bar with a bottom leg at the start, a
    /// rise, a top run and a drop at the far end. A bottom return leg then overlaps the first leg
    /// by the full 15D value.
    /// </summary>
    public static void CreateSpacedBarGroup(List<PairedPoint> stirrups)
    {
        stirrups[0].Prepare();

        BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;

        System.Collections.ArrayList rebarSpacings = new System.Collections.ArrayList();
        for (int index = 1; index < stirrups.Count; ++index)
        {
            rebarSpacings.Add(Math.Abs(stirrups[index - 1].mLayer.Point1.X - stirrups[index].mLayer.Point1.X));
        }
        if (rebarSpacings.Count == 0)
        {
            rebarSpacings.Add(1.0);
            spacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
        }

        Solid wallSolid = stirrups[0].mLayer.mArgument.mParent.mWall;

        double horizontal15diameter = stirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mHorizontalDimension15D[stirrups[0].mLayer.mArgument.mdiameter] / 2.0;
        double horizontalDistance = stirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mHorizontalDistance.GetValueOrDefault(stirrups[0].mLayer.Length() / 2.0);

        double bendRadius = stirrups[0].mLayer.mArgument.mParent.mRebarDimensions.mBendRadius[stirrups[0].mLayer.mArgument.mdiameter];

        // Both ends of the layer and stirrup line are pulled in by half a stirrup diameter before
        // the length check below.
        stirrups[0].mLayer.Point1.Y += stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        stirrups[0].mLayer.Point2.Y -= stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;

        stirrups[0].mStirrupLine.Point1.Y += stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        stirrups[0].mStirrupLine.Point2.Y -= stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;

        // The same caps as in CreateStirrupGroups apply: half-15D at most the full length,
        // horizontal distance at most half of it.
        double layerLength = cs_net_lib.Geo.GetDistanceBeetveenTwoPoints2D(stirrups[0].mLayer.Point1, stirrups[0].mLayer.Point2);
        if (cs_net_lib.Compare.GT(horizontal15diameter, layerLength))
            horizontal15diameter = layerLength;
        if (cs_net_lib.Compare.GT(horizontalDistance, layerLength))
            horizontalDistance = layerLength / 2;

        var wallRebarGroup = new RebarGroup();

        wallRebarGroup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
        wallRebarGroup.Spacings = rebarSpacings;
        wallRebarGroup.SpacingType = spacingType;

        Point point1;
        point1 = new Point(stirrups[0].mLayer.Point1);
        point1.Z = wallSolid.MaximumPoint.Z - stirrups[0].mLayer.mArgument.mCoverTop - stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point1.Z = point1.Z * stirrups[0].mLayer.mArgument.mConv.Sign;

        Point point2 = new Point(stirrups[0].mLayer.Point2);
        point2.Z = wallSolid.MaximumPoint.Z - stirrups[0].mLayer.mArgument.mCoverTop - stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point2.Z = point2.Z * stirrups[0].mLayer.mArgument.mConv.Sign;

        wallRebarGroup.StartPoint = new Point(point1);
        // The group extent follows the same rule as the other builders: far end for one bar, last
        // layer's Point1.X otherwise.
        if (spacingType == BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
        {
            wallRebarGroup.EndPoint = new Point(point2);
        }
        else
        {
            wallRebarGroup.EndPoint = new Point(point1);
            wallRebarGroup.EndPoint.X = stirrups[stirrups.Count - 1].mLayer.Point1.X;
        }

        var rebarPolygon = new Polygon();

        Point point3 = new Point(point1);
        point3.Z = wallSolid.MinimumPoint.Z + stirrups[0].mLayer.mArgument.mCoverBottom + stirrups[0].mLayer.mArgument.mstirrupDiameter / 2;
        point3.Z *= stirrups[0].mLayer.mArgument.mConv.Sign;

        Point point4 = new Point(point3);
        // The start leg reaches horizontalDistance plus half-15D from the start; with 500 and 90
        // that is 590.
        point4.Y += horizontalDistance + horizontal15diameter;

        Point point21 = new Point(point3);
        point21.Y = point2.Y;
        point21.Z *= stirrups[0].mLayer.mArgument.mConv.Sign;
        point21.Z += stirrups[0].mLayer.mArgument.mVerticalOffset;
        point21.Z *= stirrups[0].mLayer.mArgument.mConv.Sign;

        Point point22 = new Point(point21);
        // The return leg stops at horizontalDistance minus half-15D, here 410, so both bottom legs
        // share 180 of overlap.
        point22.Y = point3.Y + horizontalDistance - horizontal15diameter;

        // Polygon order is point4, point3, point1, point2, point21, point22. The top corners are
        // moved to the stirrup line only after the group's start and end were copied.
        rebarPolygon.Points.Add(point4);
        rebarPolygon.Points.Add(point3);
        point1.Y = stirrups[0].mStirrupLine.Point1.Y;
        rebarPolygon.Points.Add(point1);
        point2.Y = stirrups[0].mStirrupLine.Point2.Y;
        rebarPolygon.Points.Add(point2);
        rebarPolygon.Points.Add(point21);
        rebarPolygon.Points.Add(point22);

        wallRebarGroup.Polygons.Add(rebarPolygon);

        wallRebarGroup.Size = System.Convert.ToInt32(stirrups[0].mLayer.mArgument.mdiameter).ToString();
        wallRebarGroup.Grade = stirrups[0].mLayer.mArgument.mgrade;
        wallRebarGroup.Father = stirrups[0].mLayer.mArgument.mParent.mPart;

        wallRebarGroup.FromPlaneOffset = 0.0;

        wallRebarGroup.Class = stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].GetClass(stirrups[0].mLayer.mArgument.mConv);
        wallRebarGroup.Name = stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarName;
        wallRebarGroup.NumberingSeries.Prefix = stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarPrefix;
        wallRebarGroup.NumberingSeries.StartNumber = stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarStartnumber;

        wallRebarGroup.RadiusValues.Add(bendRadius);

        // With TrueHook set the polygon becomes a straight bar from point1 to point2, extended by
        // the leg lengths on both sides.
        if (stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].TrueHook)
            StraightenHooks(rebarPolygon, point1, point2);

        if (wallRebarGroup.Insert())
        {
            wallRebarGroup.SetUserProperty(StringResources.GetStringFromCharCode(24628), stirrups[0].mLayer.mArgument.mParent.rebarLayersInWallProperties[0].RebarType);
            stirrups[0].mLayer.mArgument.mModelObjects.Add(wallRebarGroup);
        }
    }

    /// <summary>
    /// Pulls apart the first and last legs of a polygon when they cross. The first segment runs
    /// from point 0 to point 1 and the last from the final point back to the one before it.
    /// Polygons with five or fewer points are left as they are.
    /// </summary>
    private static void SeparateOverlappingEnds(Polygon polygon)
    {
        if (polygon.Points.Count <= 5)
            return;

        int pointIndex = polygon.Points.Count - 1;
        var line1 = new LineSegment(new Point(polygon.Points[0] as Point), new Point(polygon.Points[1] as Point));
        var line2 = new LineSegment(new Point(polygon.Points[pointIndex] as Point), new Point(polygon.Points[pointIndex - 1] as Point));
        List<Point> intersection = new List<Point>();
        // The segments are built from copies, so the intersection test does not touch the polygon.
        bool intersectStatus = cs_net_lib.Intersect.IntersectLineSegmentToLineSegment3D(line1, line2, ref intersection);

        if (!intersectStatus)
            return;

        Point point2 = intersection[0];
        // Two results mean the segments overlap along a stretch; their 2D midpoint then serves as
        // the crossing point.
        if (intersection.Count > 1)
            point2 = cs_net_lib.Geo.GetCenterPoint2D(intersection[0], intersection[1]);

        Vector v1 = cs_net_lib.Geo.GetVectorLineSegment(line1);
        Vector v2 = cs_net_lib.Geo.GetVectorLineSegment(line2);

        // These are the polygon's own end points, so the assignments below edit the polygon in
        // place.
        Point point1_1 = polygon.Points[0] as Point;
        Point point2_1 = polygon.Points[pointIndex] as Point;

        // The first leg's dominant axis decides which coordinate moves; X wins ties. If the leg
        // points to +X, the first point goes to crossing X − 10 and the last to crossing X + 10,
        // and the reverse for −X.
        if (cs_net_lib.Compare.GE(Math.Abs(v1.X), Math.Abs(v1.Y)))
        {
            if (cs_net_lib.Compare.GE(v1.X, 0))
            {
                v1.X = -1.0;
                v2.X = 1.0;
            }
            else
            {
                v1.X = 1.0;
                v2.X = -1.0;
            }
            point1_1.X = point2.X + v1.X * minimalDistanceBetweenStirrupAndLayer;
            point2_1.X = point2.X + v2.X * minimalDistanceBetweenStirrupAndLayer;
            return;
        }

        // For a mainly Y-directed first leg the same rule is applied to Y.
        if (cs_net_lib.Compare.GE(v1.Y, 0))
        {
            v1.Y = -1.0;
            v2.Y = 1.0;
        }
        else
        {
            v1.Y = 1.0;
            v2.Y = -1.0;
        }
        point1_1.Y = point2.Y + v1.Y * minimalDistanceBetweenStirrupAndLayer;
        point2_1.Y = point2.Y + v2.Y * minimalDistanceBetweenStirrupAndLayer;
    }

    /// <summary>
    /// Creates the side rebar at the end of the layer
    /// </summary>
    private static void CreateEndSideRebar(RebarLine layer, System.Collections.ArrayList spacings, BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType, bool stirrupAtStart, bool stirrupAtEnd, RebarGroup mainRebar, Point point1, Point point2, double hookLength)
    {
        // A side bar is added at the end when that edge is lapped, or when a stirrup sits at the
        // start and the end edge is None.
        if ((stirrupAtStart && layer.mEndEdge == RebarLine.EdgeFlag.None) || layer.mEndEdge == RebarLine.EdgeFlag.Lap)
        {
            var resultRebar = RebarGeometryHelpers.CloneRebarGroup(mainRebar);
            resultRebar.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            // The clone receives the shared spacing list and type, and the main group's start and
            // end copied.
            resultRebar.Spacings = spacings;
            resultRebar.SpacingType = spacingType;
            resultRebar.StartPoint = new Point(mainRebar.StartPoint);
            resultRebar.EndPoint = new Point(mainRebar.EndPoint);

            // point1 is the caller's top end corner, which the top polygon had moved inward for a
            // lap. Adding the distance back restores the unshifted corner, and this change stays
            // visible in the caller's point.
            if (layer.mEndEdge == RebarLine.EdgeFlag.Lap && !stirrupAtStart && !stirrupAtEnd)
            {
                point1.Y += layer.mArgument.mParent.mDesiredOuterRebarDistance;
            }

            Point point1Copy = new Point(point1);
            // The side bar's top corner sits half a stirrup diameter inward of the top end corner.
            point1Copy.Y -= layer.mArgument.mstirrupDiameter / 2;

            // The lower corner lies below the top corner in X, at the layer's end Y, and is raised
            // by the vertical offset in the unsigned frame.
            Point point2mod = new Point(point2);
            point2mod.X = point1Copy.X;
            point2mod.Y = layer.Point2.Y;
            point2mod.Z *= layer.mArgument.mConv.Sign;
            point2mod.Z += layer.mArgument.mVerticalOffset;
            point2mod.Z *= layer.mArgument.mConv.Sign;

            // Direction 1.0 makes both side bar legs point along −Y, back into the layer from its
            // end.
            InsertSideRebar(layer, resultRebar, point1Copy, point2mod, 1.0, layer.mEndEdge == RebarLine.EdgeFlag.Lap, hookLength);
        }
    }

    /// <summary>
    /// Creates the side rebar at the start of the layer
    /// </summary>
    private static void CreateStartSideRebar(RebarLine layer, System.Collections.ArrayList spacings, BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType, bool stirrupAtStart, bool stirrupAtEnd, RebarGroup mainRebar, Point point1, Point point2, double hookLength)
    {
        // A side bar is added at the start when that edge is lapped, or when a stirrup sits at the
        // end and the start edge is None.
        if ((stirrupAtEnd && layer.mStartEdge == RebarLine.EdgeFlag.None) || layer.mStartEdge == RebarLine.EdgeFlag.Lap)
        {
            var resultRebar = RebarGeometryHelpers.CloneRebarGroup(mainRebar);
            resultRebar.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;
            resultRebar.Spacings = spacings;
            resultRebar.SpacingType = spacingType;
            // Unlike the end side bar, this group's start and end move one stirrup diameter along
            // +Y.
            resultRebar.StartPoint = new Point(mainRebar.StartPoint.X, mainRebar.StartPoint.Y + layer.mArgument.mstirrupDiameter, mainRebar.StartPoint.Z);
            resultRebar.EndPoint = new Point(mainRebar.EndPoint.X, mainRebar.EndPoint.Y + layer.mArgument.mstirrupDiameter, mainRebar.EndPoint.Z);
            if (layer.mStartEdge == RebarLine.EdgeFlag.Lap && !stirrupAtStart && !stirrupAtEnd)
            {
                // This undoes the inward lap shift that the top polygon applied to the shared
                // start corner.
                point1.Y -= layer.mArgument.mParent.mDesiredOuterRebarDistance;
            }

            Point point1Copy = new Point(point1);
            point1Copy.Y += layer.mArgument.mstirrupDiameter / 2;

            Point point2mod = new Point(point2);
            point2mod.X = point1Copy.X;
            point2mod.Y = layer.Point1.Y;
            point2mod.Z *= layer.mArgument.mConv.Sign;
            point2mod.Z += layer.mArgument.mVerticalOffset;
            point2mod.Z *= layer.mArgument.mConv.Sign;

            // Direction −1.0 makes both legs point along +Y, into the layer from its start.
            InsertSideRebar(layer, resultRebar, point1Copy, point2mod, -1.0, layer.mStartEdge == RebarLine.EdgeFlag.Lap, hookLength);
        }
    }

    /// <summary>
    /// Completes a cloned side bar group and inserts it. It moves the bar one stirrup diameter
    /// along X, builds a U-shaped polygon with equal legs and names it from properties entry 1.
    /// </summary>
    private static void InsertSideRebar(RebarLine layer, RebarGroup rebar, Point point1, Point point2, double direction, bool isLapped, double hookLength)
    {
        // The X shift goes toward +X unless mAlternating is set. It is applied to the group extent
        // and both corners so the side bar sits beside the top bar.
        if (!layer.mArgument.mAlternating)
        {
            rebar.StartPoint.X += layer.mArgument.mstirrupDiameter;
            rebar.EndPoint.X += layer.mArgument.mstirrupDiameter;
            point1.X += layer.mArgument.mstirrupDiameter;
            point2.X += layer.mArgument.mstirrupDiameter;
        }
        else
        {
            rebar.StartPoint.X -= layer.mArgument.mstirrupDiameter;
            rebar.EndPoint.X -= layer.mArgument.mstirrupDiameter;
            point1.X -= layer.mArgument.mstirrupDiameter;
            point2.X -= layer.mArgument.mstirrupDiameter;
        }

        var wallRebarPolygon = new Polygon();

        // Each leg end is its corner moved by hookLength × direction against Y. At the far end a
        // corner at Y 995 with a 300 leg gives 695.
        var start1 = new Point(point1);
        start1.Y -= hookLength * direction;

        var start2 = new Point(point2);
        start2.Y -= hookLength * direction;

        // Polygon order is start1, point1, point2, start2: a leg, the vertical side, and a second
        // leg of the same length.
        wallRebarPolygon.Points.Add(start1);
        wallRebarPolygon.Points.Add(point1);
        wallRebarPolygon.Points.Add(point2);
        wallRebarPolygon.Points.Add(start2);

        rebar.Polygons.Add(wallRebarPolygon);

        rebar.Class = layer.mArgument.mParent.rebarLayersInWallProperties[1].GetClass(layer.mArgument.mConv);
        rebar.Name = layer.mArgument.mParent.rebarLayersInWallProperties[1].RebarName;
        rebar.NumberingSeries.Prefix = layer.mArgument.mParent.rebarLayersInWallProperties[1].RebarPrefix;
        rebar.NumberingSeries.StartNumber = layer.mArgument.mParent.rebarLayersInWallProperties[1].RebarStartnumber;

        // Side bars are inserted only for All, TopWithSides or BottomWithSides placement;
        // otherwise the configured clone is left unused.
        if (layer.mArgument.mPlacement == SegmentDetail.PlacementType.All ||
            layer.mArgument.mPlacement == SegmentDetail.PlacementType.TopWithSides ||
            layer.mArgument.mPlacement == SegmentDetail.PlacementType.BottomWithSides)
        {
            if (rebar.Insert())
            {
                rebar.SetUserProperty(StringResources.GetStringFromCharCode(24628), layer.mArgument.mParent.rebarLayersInWallProperties[1].RebarType);
                layer.mArgument.mModelObjects.Add(rebar);
            }
        }
    }

    /// <summary>
    /// Replaces the polygon by a straight bar between the two points, lengthened by the legs before and after them
    /// </summary>
    private static void StraightenHooks(Polygon polygon, Point point1, Point point2)
    {
        // A copy of point1 starts the straight bar. point2 is used as the object passed in, so its
        // later Y change is seen by the caller.
        Point point21 = new Point(point1);

        int index = 0;
        // Finds the first polygon point equal to point1 in 3D. point2 is expected to come right
        // after it.
        foreach (Point item in polygon.Points)
        {
            if (cs_net_lib.Geo.CompareTwoPoints3D(item, point21))
            {
                break;
            }
            index++;
        }

        double initialOffset = 0.0;
        // Adds the lengths of all segments before point1. With a 300 leg and a 260 rise before the
        // corner the bar must extend 560 back.
        for (int counter = index - 1; counter >= 0; counter--)
        {
            initialOffset += cs_net_lib.Geo.GetDistanceBeetveenTwoPoints3D(polygon.Points[counter + 1] as Point, polygon.Points[counter] as Point);
        }

        double endOffset = 0.0;
        // Adds the lengths of all segments after point2, the legs that follow the straight run.
        for (int counter = index + 2; counter < polygon.Points.Count; counter++)
        {
            endOffset += cs_net_lib.Geo.GetDistanceBeetveenTwoPoints3D(polygon.Points[counter - 1] as Point, polygon.Points[counter] as Point);
        }

        // The polygon is cleared only after both sums are taken, since the sums read its points.
        polygon.Points.Clear();
        polygon.Points.Add(point21);
        polygon.Points.Add(point2);

        // The copy moves back along −Y and point2 forward along +Y. The straight bar thus keeps
        // the developed length of the bent one, and the list holds both objects, so the moves show
        // in the polygon.
        point21.Y -= initialOffset;
        point2.Y += endOffset;
    }
}
