using System;
using cs_net_lib;

class PartSettings: IComparable<PartSettings>{
  private int mod;
  private int p_size;
  private int w_sise;
  private string arm;
  private string rebp;
  private string stal;
  private int p_h;
  private bool p_l;

    public PartSettings(){
      Order         = 0;
      PrimaryLimit  = 501;
      SecondaryLimit = 601;
      Name          = "A400";
      Mark          = Constants.DEF_STR;
      Comment       = string.Empty;
      Repeat        = 1;
      IsMirrored    = false;
    }

  public int PrimaryLimit{
    get {return p_size;} 
    set {p_size = value;}
  }

  public int SecondaryLimit{
    get {return w_sise;} 
    set {w_sise = value;}
  }

  public int Order{
    get {return mod;} 
    set {mod = value;}
  }

  public string Mark{
    get {return rebp;} 
    set {rebp = value;}
  }

  public string Name{
    get {return arm;} 
    set {arm = value;}
  }

  public string Comment{
    get {return stal;} 
    set {stal = value;}
  }

  public int Repeat{
    get {return p_h;} 
    set {p_h = value;}
  }

  public bool IsMirrored{
    get {return p_l;} 
    set {p_l = value;}
  }

  // The names RebarLayoutBuilder reads.
  public int GetClass(RebarSegment st){ return SelectLimit(st); }
  public string RebarName{ get {return Name;} }
  public string RebarPrefix{ get {return Comment;} }
  public int RebarStartnumber{ get {return Repeat;} }
  public string RebarType{ get {return Mark;} }
  public bool TrueHook{ get {return IsMirrored;} }

  /// <summary>
  /// Sorts ascending by Order. The subtraction can overflow for values of opposite sign near the
  /// int limits.
  /// </summary>
  public int CompareTo(PartSettings other){
    return mod - other.mod;
  }

  /// <summary>
  /// Bars positioned Vertical use SecondaryLimit; all others use PrimaryLimit.
  /// </summary>
  public int SelectLimit(RebarSegment st){
    return st.Position == RebarSegment.BarPosition.Vertical ? SecondaryLimit : PrimaryLimit;
  } 

  /// <summary>
  /// Resets to the constructor's values only the fields the plugin still reports as default. Order
  /// and IsMirrored are never reset here.
  /// </summary>
  public void FillDefaults(Tekla.Structures.Plugins.PluginBase bas){
    if(bas.IsDefaultValue(PrimaryLimit))
      PrimaryLimit = 501;

    if(bas.IsDefaultValue(SecondaryLimit))
      SecondaryLimit = 601;

    if(bas.IsDefaultValue(Mark))
      Mark = Constants.DEF_STR;

    if(bas.IsDefaultValue(Name))
      Name = "A400";

    if(bas.IsDefaultValue(Comment))
      Comment = string.Empty;

    if (bas.IsDefaultValue(Repeat))
      Repeat = 1;
  }
}
