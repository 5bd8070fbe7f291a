/// <summary>
/// Groups three EndDetail values (StartEnd, EndEnd, MiddleEnd) and an IsEnabled flag; each
/// EndDetail holds a Number and two EdgeFlag values. The copy constructor gives the copy its own
/// EndDetail objects, and ApplyDefaults fills in the numbers the host plugin still reports as
/// default.
/// </summary>
class ConnectionSettings{
  private EndDetail startEnd;
  private EndDetail endEnd;
  private EndDetail middleEnd;
  private bool isEnabled;

  public ConnectionSettings(){
    StartEnd  = new EndDetail();
    EndEnd    = new EndDetail();
    MiddleEnd = new EndDetail();
    IsEnabled = false;
  }

  /// <summary>
  /// Builds new EndDetail objects rather than sharing the ones in src, so later edits to one copy's
  /// ends leave the other unchanged.
  /// </summary>
  public ConnectionSettings(ConnectionSettings src){
    StartEnd  = new EndDetail(src.StartEnd);
    EndEnd    = new EndDetail(src.EndEnd);
    MiddleEnd = new EndDetail(src.MiddleEnd);
    IsEnabled = src.IsEnabled;
  }

  public EndDetail StartEnd{
    get {return startEnd;} 
    set {startEnd = value;}
  }

  public EndDetail EndEnd{
    get {return endEnd;} 
    set {endEnd = value;}
  }

  public EndDetail MiddleEnd{
    get {return middleEnd;} 
    set {middleEnd = value;}
  }

  public bool IsEnabled{
    get {return isEnabled;} 
    set {isEnabled = value;}
  }

  /// <summary>
  /// Only StartEnd and EndEnd are filled; MiddleEnd and IsEnabled keep their values. A number still
  /// at the host's default becomes 3.
  /// </summary>
  public void ApplyDefaults(Tekla.Structures.Plugins.PluginBase bas){
    if(bas.IsDefaultValue(StartEnd.Number))
      StartEnd.Number = 3;

    if(bas.IsDefaultValue(EndEnd.Number))
      EndEnd.Number = 3;
	}

  public class EndDetail{
    private int number;
    private RebarLine.EdgeFlag endFlag;
    private RebarLine.EdgeFlag startFlag;

    public EndDetail(){
      // Writes the field directly, so the -1 is kept; setting it through Number would clamp it to
      // 0.
      number    = -1;
      EndFlag   = 0;
      StartFlag = 0;
    }

    public EndDetail(EndDetail src){
      number    = src.number;
      EndFlag   = src.EndFlag;
      StartFlag = src.StartFlag;
    }

    public RebarLine.EdgeFlag EndFlag{
      get {return endFlag;} 
      set {endFlag = value;}
    }

    public int Number{
      get {return number;} 
      set {
        // Negative input is clamped: setting -5 stores 0, and setting 7 stores 7.
        if(value < 0) 
          number = 0; 
        else
          number = value;
      }
    }

    public RebarLine.EdgeFlag StartFlag{
      get {return startFlag;} 
      set {startFlag = value;}
    }

    // Count is Number but stored as given, so ApplyDefaults still sees the host's unset marker
    // (int.MinValue).
    public int Count{ get {return number;} set {number = value;} }
  }
 }
