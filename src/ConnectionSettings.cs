class ConnectionSettings{
  private EndDetail screenrebar;
  private EndDetail screenstirup;
  private EndDetail continiusStirup;
  private bool propsStirup;

  public ConnectionSettings(){
    StartEnd  = new EndDetail();
    EndEnd    = new EndDetail();
    MiddleEnd = new EndDetail();
    IsEnabled = false;
  }

  /// <summary>
  /// Deep copy: each EndDetail is cloned, so changes to the copy leave src untouched.
  /// </summary>
  public ConnectionSettings(ConnectionSettings src){
    StartEnd  = new EndDetail(src.StartEnd);
    EndEnd    = new EndDetail(src.EndEnd);
    MiddleEnd = new EndDetail(src.MiddleEnd);
    IsEnabled = src.IsEnabled;
  }

  public EndDetail StartEnd{
    get {return screenrebar;} 
    set {screenrebar = value;}
  }

  public EndDetail EndEnd{
    get {return screenstirup;} 
    set {screenstirup = value;}
  }

  public EndDetail MiddleEnd{
    get {return continiusStirup;} 
    set {continiusStirup = value;}
  }

  public bool IsEnabled{
    get {return propsStirup;} 
    set {propsStirup = value;}
  }

  /// <summary>
  /// Fills only ends still at the plugin's default value; the middle end is left as it is.
  /// </summary>
  public void ApplyDefaults(Tekla.Structures.Plugins.PluginBase bas){
    if(bas.IsDefaultValue(StartEnd.Number))
      StartEnd.Number = 3;

    if(bas.IsDefaultValue(EndEnd.Number))
      EndEnd.Number = 3;
	}

  public class EndDetail{
    private int val;
    private RebarLine.EdgeFlag sc_c;
    private RebarLine.EdgeFlag st_c;

    /// <summary>
    /// Number starts at -1, which the setter itself never stores, so a freshly made detail can be
    /// told from one that has been assigned.
    /// </summary>
    public EndDetail(){
      val     = -1;
      Shape   = 0;
      Profile = 0;
    }

    public EndDetail(EndDetail src){
      val     = src.val;
      Shape   = src.Shape;
      Profile = src.Profile;
    }

    public RebarLine.EdgeFlag Shape{
      get {return sc_c;} 
      set {sc_c = value;}
    }

    public int Number{
      get {return val;} 
      // Negative input is clamped to 0.
      set {
        if(value < 0) 
          val = 0; 
        else
          val = value;
      }
    }

    public RebarLine.EdgeFlag Profile{
      get {return st_c;} 
      set {st_c = value;}
    }

    // The names the builder writes: StartFlag is Profile, EndFlag is Shape, Count is Number but stored
    // as given, so ApplyDefaults still sees the host's unset marker (int.MinValue).
    public RebarLine.EdgeFlag StartFlag{ get {return st_c;} set {st_c = value;} }
    public RebarLine.EdgeFlag EndFlag{ get {return sc_c;} set {sc_c = value;} }
    public int Count{ get {return val;} set {val = value;} }
  }
 }
