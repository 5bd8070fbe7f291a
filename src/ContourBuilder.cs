/*
 * Holds two outlines as entries 0 and 1 of the list, each paired with the opening paths inside it.
 * The constructor wraps every opening in a ContourPath, which records how the opening meets its
 * outline and copies connection settings from the WallRebarBuilder. It then classifies each
 * outline edge twice, once with a vertical probe and once with a horizontal one. GetResizedPolygon
 * later turns one set of classes into per-edge offsets and passes them to
 * PolygonOperation.ResizePolygon. WriteContours passes every point to a SetPlane, with openings
 * before outlines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using cs_net_lib;

/// <summary>
/// Each tuple pairs the ContourPaths built from one outline's openings with that outline's points.
/// </summary>
class ContourBuilder: List<Tuple<List<ContourBuilder.ContourPath>, List<Point>>>{
  /// <summary>
  /// vr1 and vr2 take the vertical-probe classes (LeftEdge, RightEdge or Inside) of pl1 and pl2.
  /// vr3 and vr4 take the horizontal-probe classes (BottomEdge, TopEdge or Inside). Entries follow
  /// edge order, starting at the edge from point 0 to point 1.
  /// </summary>
  private List<EdgeType> vr1;
  private List<EdgeType> vr2;
  private List<EdgeType> vr3;
  private List<EdgeType> vr4;
  
  /// <summary>
  /// The order of the two Add calls fixes the indexes that GetResizedPolygon reads: this[0] must be
  /// the first outline and this[1] the second.
  /// </summary>
  public ContourBuilder(List<Point> pl1, List<Point> pl2, List<List<Point>> pg1, List<List<Point>> pg2, WallRebarBuilder ed){
    vr1 = new List<EdgeType>(pg1.Count);
    vr3 = new List<EdgeType>(pg1.Count);

    vr2 = new List<EdgeType>(pg2.Count);
    vr4 = new List<EdgeType>(pg2.Count);

    List<ContourPath> lcp = new List<ContourPath>();
    
    foreach(List<Point> lp in pg1) 
      lcp.Add(new ContourPath(lp, pl1, ed));

    Add(new Tuple<List<ContourPath>, List<Point>>(lcp, pl1));

    //-------------------------------------------

    lcp = new List<ContourPath>();

    foreach(List<Point> lp in pg2) 
      lcp.Add(new ContourPath(lp, pl2, ed));

    Add(new Tuple<List<ContourPath>, List<Point>>(lcp, pl2));

    //-------------------------------------------

    ClassifyEdges(pl1, vr1, vr3);
    // Classification runs after both tuples are added, but it depends only on the outline points,
    // not on the openings.
    ClassifyEdges(pl2, vr2, vr4);
  }

  /// <summary>
  /// isMain selects the first outline and its openings over the second. isHorizontal selects the
  /// vertical-probe classes (vr1/vr2) over the horizontal-probe ones (vr3/vr4).
  /// </summary>
  public List<Point> GetResizedPolygon(double h, double h1, double h2, double h3, double h4, bool isHorizontal, bool isMain){
    List<Point> buf = this[0].Item2;
    // Example: isHorizontal false and isMain true picks pl1 with vr3, whose classes are only
    // BottomEdge, TopEdge or Inside, so only h2 and h3 affect the result.
    List<EdgeType> vpl = isHorizontal ? vr1 : vr3;
    if(!isMain){
      buf = this[1].Item2;
      vpl = isHorizontal ? vr2 : vr4;
    }
    List<double> ht = EdgeOffsets(vpl, h, h1, h2, h3, h4);

    // ResizePolygon gets one offset per class entry, in the same edge order that ClassifyEdges
    // produced.
    return PolygonOperation.ResizePolygon(buf, ht);
  }

  public void WriteContours(SetPlane sp){
    // Points go out in list order: the first outline's openings, then the first outline, then the
    // second outline's openings, then the second outline.
    foreach(Tuple<List<ContourPath>, List<Point>> tcp in this){
      foreach(ContourPath c in tcp.Item1){
        c.WriteTo(sp);
      }

      foreach(Point p in tcp.Item2){
        sp.Add(p);
      }
    }
  }

  /// <summary>
  /// Maps each class to the negated distance for that side: TopEdge to -h3, LeftEdge to -h,
  /// BottomEdge to -h2, RightEdge to -h1 and Inside to 0. Example: classes [LeftEdge, Inside,
  /// RightEdge] with h = 30 and h1 = 50 give [-30, 0, -50].
  /// </summary>
  private static List<double> EdgeOffsets(List<EdgeType> ver, double h, double h1, double h2, double h3, double h4){
    List<double> ht = new List<double>(ver.Count);
    
    for(int i = 0; i < ver.Count; i++){
      EdgeType bv = ver[i];
      switch(bv){
        case EdgeType.TopEdge:
          ht.Add(-h3);
          break;
        case EdgeType.LeftEdge:
          ht.Add(-h);
          break;
        case EdgeType.BottomEdge:
          ht.Add(-h2);
          break;
        case EdgeType.RightEdge:
          ht.Add(-h1);
          break;
        case EdgeType.Inside:
          ht.Add(0);
          break;
      }
    }

    return ht;
  }

  /// <summary>
  /// Each edge runs from pl[i] to pl[(i+1) % Count], so the last edge closes the polygon. Two probe
  /// segments, each 200 units long, pass through the edge midpoint and are clipped against the
  /// polygon. A clipped piece that starts at the midpoint marks the edge LeftEdge (vertical probe)
  /// or BottomEdge (horizontal probe); a piece that ends there marks it RightEdge or TopEdge.
  /// </summary>
  private static void ClassifyEdges(List<Point> pl, List<EdgeType> vc, List<EdgeType> vd){
    for(int i = 0; i < pl.Count; i++){
      int j = (i+1)%pl.Count;

      Point ap = Geo.GetCenterPoint3D(pl[i], pl[j]);

      // The vertical probe runs in Y from 100 below the midpoint to 100 above it.
      List<LineSegment> lsv = Geo.CutLineByPolygon2D(
        new LineSegment(
          new Point(ap.X, ap.Y - 100, ap.Z), 
          new Point(ap.X, ap.Y + 100, ap.Z)
        ), 
        pl, true, false
      );

      // isInside stays true only if no clipped piece has an end at the midpoint.
      bool isInside = true;

      // Every matching piece adds its own entry to vc.
      foreach(LineSegment ls in lsv){
        if(Geo.CompareTwoPoints2D(ls.Point1, ap)){
          vc.Add(EdgeType.LeftEdge);
          isInside = false;
        } else if(Geo.CompareTwoPoints2D(ls.Point2, ap)) {
          vc.Add(EdgeType.RightEdge);
          isInside = false;
        }
      }

      if(isInside)
        vc.Add(EdgeType.Inside);

      // The horizontal probe repeats the same test along X and fills vd.
      List<LineSegment> lsd = Geo.CutLineByPolygon2D(
        new LineSegment(
          new Point(ap.X - 100, ap.Y, ap.Z), 
          new Point(ap.X + 100, ap.Y, ap.Z)
        ), 
        pl, true, false
      );

      isInside = true;

      foreach(LineSegment ls in lsd){
        if(Geo.CompareTwoPoints2D(ls.Point1, ap)){
          vd.Add(EdgeType.BottomEdge);
          isInside = false;
        } else if(Geo.CompareTwoPoints2D(ls.Point2, ap)) {
          vd.Add(EdgeType.TopEdge);
          isInside = false;
        }
      }

      if(isInside)
        vd.Add(EdgeType.Inside);
    }
  }

  /// <summary>
  /// Side classes for outline edges; EdgeOffsets maps each one to one of the h arguments.
  /// </summary>
  public enum EdgeType{
    TopEdge,
    BottomEdge,
    LeftEdge,
    RightEdge,
    Inside
  }

  /// <summary>
  /// Points of one opening, plus how it meets its outline and its own copies of eight
  /// ConnectionSettings taken from the WallRebarBuilder.
  /// </summary>
  public class ContourPath: List<Point>{
    private bool touchesMaxX;
    private bool touchesMaxY;
    private bool touchesMinX;
    private bool touchesMinY;
    private VertexKind startKind;
    private ConnectionSettings leftSettings;
    private ConnectionSettings rightSettings;
    private ConnectionSettings startCut;
    private ConnectionSettings endCut;
    private VertexKind endKind;
    private ConnectionSettings topSettings;
    private ConnectionSettings bottomSettings;
    private ConnectionSettings frontSettings;
    private ConnectionSettings backSettings;

    /// <summary>
    /// Each settings property gets a new ConnectionSettings copied from ed, so later changes to one
    /// path's settings do not reach ed or other paths. The properties come in pairs that share a
    /// source; for example, StartCut and EndCut both start from ed.WindowHorizontal.
    /// </summary>
    public ContourPath(List<Point> pl, List<Point> ol, WallRebarBuilder ed): base(pl){
      EndCut         = new ConnectionSettings(ed.WindowHorizontal);
      StartCut       = new ConnectionSettings(ed.WindowHorizontal);
      BackSettings   = new ConnectionSettings(ed.VerticalWindows);
      FrontSettings  = new ConnectionSettings(ed.VerticalWindows);
      RightSettings  = new ConnectionSettings(ed.WallHorizontalWindows);
      LeftSettings   = new ConnectionSettings(ed.WallHorizontalWindows);
      BottomSettings = new ConnectionSettings(ed.WallVerticalWindows);
      TopSettings    = new ConnectionSettings(ed.WallVerticalWindows);

      double maxX = double.MinValue;
      double minX = double.MaxValue;
      double maxY = double.MinValue;
      double minY = double.MaxValue;
      // The outline's bounds are needed before the loop, because the loop tests outline edge
      // endpoints against them.
      GetEdges(ol, out maxX, out minX, out maxY, out minY);

      StartKind = VertexKind.Undefined;
      EndKind = VertexKind.Undefined;
      TouchesMaxX = false;
      TouchesMinX = false;
      TouchesMaxY = false;
      TouchesMinY = false;

      int countX = 0;
      int countY = 0;

      for(int i = 0; i < ol.Count; i++){
        int j = (i+1)%ol.Count;

        LineSegment ls = new LineSegment(ol[i], ol[j]);

        // isY is true when the outline edge spans at least as much in X as in Y, so it is mostly
        // horizontal. Such edges feed countY and the Y flags; the others feed countX and the X
        // flags.
        bool isY = Compare.GE(Math.Abs(ls.Point1.X - ls.Point2.X), System.Math.Abs(ls.Point1.Y - ls.Point2.Y));

        // Every opening edge is tested against the current outline edge, so one outline edge that
        // crosses two opening edges counts twice.
        for(int k = 0; k < Count; k++){
          int m = (k+1)%Count;

          LineSegment llss = new LineSegment(this[k], this[m]);

          List<Point> listIp = new List<Point>();
          if(Intersect.IntersectLineSegmentToLineSegment3D(ls, llss, ref listIp))
          {
            if(isY){
              countY++;
              // An edge with an endpoint on maxY sets TouchesMaxY and then skips the minY test.
              if(Compare.EQ(ls.Point1.Y, maxY) || Compare.EQ(ls.Point2.Y, maxY))
                TouchesMaxY = true;
              else if(Compare.EQ(ls.Point1.Y, minY) || Compare.EQ(ls.Point2.Y, minY))
                TouchesMinY = true;
            } else{
              countX++;
              if(Compare.EQ(ls.Point1.X, maxX) || Compare.EQ(ls.Point2.X, maxX))
                TouchesMaxX = true;
              else if(Compare.EQ(ls.Point1.X, minX) || Compare.EQ(ls.Point2.X, minX))
                TouchesMinX = true;
            }
          }
        }
      }

      // Example: an opening that crosses only the bottom edge (at minY) has countX 0 and countY >
      // 0 with TouchesMinY set. That gives StartKind Isolated and EndKind Touching. An opening
      // that crosses only the top edge gives EndKind Partial, since the max flags do not feed
      // ToVertexKind.
      StartKind = ToVertexKind(countX, TouchesMinX);
      EndKind = ToVertexKind(countY, TouchesMinY);
    }

    /// <summary>
    /// The setters are protected, so outside code can read these results but only this class or a
    /// subclass can change them.
    /// </summary>
    public bool TouchesMaxX{
      get {return touchesMaxX;} 
      protected set {touchesMaxX = value;}
    }

    public bool TouchesMaxY{
      get {return touchesMaxY;} 
      protected set {touchesMaxY = value;}
    }

    public bool TouchesMinX{
      get {return touchesMinX;} 
      protected set {touchesMinX = value;}
    }

    public bool TouchesMinY{
      get {return touchesMinY;} 
      protected set {touchesMinY = value;}
    }

    public VertexKind StartKind{
      get {return startKind;} 
      protected set {startKind = value;}
    }

    public ConnectionSettings LeftSettings{
      get {return leftSettings;} 
      protected set {leftSettings = value;}
    }

    public ConnectionSettings RightSettings{
      get {return rightSettings;} 
      protected set {rightSettings = value;}
    }

    public ConnectionSettings StartCut{
      get {return startCut;} 
      protected set {startCut = value;}
    }

    public ConnectionSettings EndCut{
      get {return endCut;} 
      protected set {endCut = value;}
    }

    public VertexKind EndKind{
      get {return endKind;} 
      protected set {endKind = value;}
    }

    public ConnectionSettings TopSettings{
      get {return topSettings;} 
      protected set {topSettings = value;}
    }

    public ConnectionSettings BottomSettings{
      get {return bottomSettings;} 
      protected set {bottomSettings = value;}
    }

    public ConnectionSettings FrontSettings{
      get {return frontSettings;} 
      protected set {frontSettings = value;}
    }

    public ConnectionSettings BackSettings{
      get {return backSettings;} 
      protected set {backSettings = value;}
    }

    public void WriteTo(SetPlane sp){
      foreach(Point p in this)
        sp.Add(p);
    }

    /// <summary>
    /// Starts from the opposite extremes, so an empty list leaves maxX at double.MinValue and minX
    /// at double.MaxValue.
    /// </summary>
    private static void GetEdges(List<Point> pl, out double maxX, out double minX, out double maxY, out double minY){
      maxX = double.MinValue;
      minX = double.MaxValue;
      maxY = double.MinValue;
      minY = double.MaxValue;

      foreach(Point p in pl){
        if(Compare.GT(p.X, maxX))
          maxX = p.X;

        if(Compare.LT(p.X, minX))
          minX = p.X;

        if(Compare.GT(p.Y, maxY))
          maxY = p.Y;

        if(Compare.LT(p.Y, minY))
          minY = p.Y;
      }
    }

    /// <summary>
    /// A count of zero wins over touches. Otherwise touches gives Touching, and anything else gives
    /// Partial.
    /// </summary>
    private static VertexKind ToVertexKind(int count, bool touches){
      VertexKind rt = VertexKind.Partial;

      if(count == 0)
        rt = VertexKind.Isolated;
      else if(touches)
        rt = VertexKind.Touching;

      return rt;
    }
  }

  /// <summary>
  /// The alias members share the values of the first four, so Window == Isolated holds and a switch
  /// cannot list both names as cases.
  /// </summary>
  public enum VertexKind{
    Unset,
    Isolated,
    Partial,
    Touching,
    Undefined,
    Window = Isolated,  // as SectionBuilder names them: an opening inside the outline,
    Edge = Partial,     // one crossing the outline away from its min side,
    Corner = Touching,  // one crossing it on its min side,
    None = Unset
  }
}
