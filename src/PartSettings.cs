/*
 * Holds per-part options: two class numbers, a name, type and prefix, a start number, a hook flag
 * and a sort order. FillDefaults restores the constructor's values for fields the plugin reports
 * as default, and CompareTo sorts parts by Order.
 */
using System;
using cs_net_lib;

class PartSettings: IComparable<PartSettings>{
  private int order;
  private int horizontalClass;
  private int verticalClass;
  private string rebarName;
  private string rebarType;
  private string rebarPrefix;
  private int rebarStartnumber;
  private bool trueHook;

    /// <summary>
    /// These values must match the ones FillDefaults writes back, such as 501 and 601 for the two
    /// classes.
    /// </summary>
    public PartSettings(){
      Order            = 0;
      HorizontalClass  = 501;
      VerticalClass    = 601;
      RebarName        = "A400";
      RebarType        = Constants.DEF_STR;
      RebarPrefix      = string.Empty;
      RebarStartnumber = 1;
      TrueHook         = false;
    }

  public int HorizontalClass{
    get {return horizontalClass;} 
    set {horizontalClass = value;}
  }

  public int VerticalClass{
    get {return verticalClass;} 
    set {verticalClass = value;}
  }

  public int Order{
    get {return order;} 
    set {order = value;}
  }

  public string RebarType{
    get {return rebarType;} 
    set {rebarType = value;}
  }

  public string RebarName{
    get {return rebarName;} 
    set {rebarName = value;}
  }

  public string RebarPrefix{
    get {return rebarPrefix;} 
    set {rebarPrefix = value;}
  }

  public int RebarStartnumber{
    get {return rebarStartnumber;} 
    set {rebarStartnumber = value;}
  }

  public bool TrueHook{
    get {return trueHook;} 
    set {trueHook = value;}
  }

  /// <summary>
  /// Returns the difference in Order, so sorting puts lower Order first; Order 2 compared with 5
  /// gives -3.
  /// </summary>
  public int CompareTo(PartSettings other){
    return order - other.order;
  }

  /// <summary>
  /// Bars positioned Vertical use VerticalClass; all others use HorizontalClass.
  /// </summary>
  public int GetClass(RebarSegment st){
    return st.Position == RebarSegment.BarPosition.Vertical ? VerticalClass : HorizontalClass;
  } 

  /// <summary>
  /// Resets to the constructor's values only the fields the plugin still reports as default. Order
  /// and TrueHook are never reset here.
  /// </summary>
  public void FillDefaults(Tekla.Structures.Plugins.PluginBase bas){
    // Each check passes the current value to PluginBase.IsDefaultValue, so fields the user has set
    // are left as they are.
    if(bas.IsDefaultValue(HorizontalClass))
      HorizontalClass = 501;

    if(bas.IsDefaultValue(VerticalClass))
      VerticalClass = 601;

    if(bas.IsDefaultValue(RebarType))
      RebarType = Constants.DEF_STR;

    if(bas.IsDefaultValue(RebarName))
      RebarName = "A400";

    if(bas.IsDefaultValue(RebarPrefix))
      RebarPrefix = string.Empty;

    if (bas.IsDefaultValue(RebarStartnumber))
      RebarStartnumber = 1;
  }
}
