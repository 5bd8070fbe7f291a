/*
 * Loads a whitespace-separated text table into a two-level map keyed first by length and then by
 * height. Lookups return the entry at the nearest stored length and, within that row, at the
 * nearest stored height. Each entry holds three values, and any missing trailing value is copied
 * from the one before it.
 */
using System.Collections.Generic;

class InterpolationTable{
  private Dictionary<double, Dictionary<double, GridValue>> config;

  /// <summary>
  /// A missing file throws FileLoadException, with the path in its message, before anything is
  /// read.
  /// </summary>
  public InterpolationTable(string path){
    if (!new System.IO.FileInfo(path).Exists)
      throw new System.IO.FileLoadException("Файл " + path + " не найден");

    string splPat = @"\s";
    char[] del = {' ', '\t'};
    config = new Dictionary<double, Dictionary<double, GridValue>>();
    
    using(System.IO.StreamReader sr = new System.IO.StreamReader(path)){
      string line = string.Empty;
      while((line = sr.ReadLine()) != null){
        // Every whitespace character becomes a space, and Split then drops the empty pieces. A
        // line of only blanks splits to nothing and is ignored by ParseConfLine.
        line = System.Text.RegularExpressions.Regex.Replace(line, splPat, " ");
        if(line.Length > 0)
          ParseConfLine(line.Split(del, System.StringSplitOptions.RemoveEmptyEntries));
      }
    }
  }

  public GridValue Lookup(double len, double hei){
    GridValue rt = null;
    double tlen = 0;
    double dlen = System.Double.MaxValue;

    // An exact length key is used directly. Otherwise the stored key nearest to len is picked.
    // This needs at least one row, or the dictionary lookup that follows fails.
    if(!config.ContainsKey(len))
    {
      foreach(double key in config.Keys)
      {
        // LE lets a later key at the same distance replace an earlier one. With keys 1000 and 2000
        // and len 1500, the pick is whichever key is enumerated last.
        if(cs_net_lib.Compare.LE(System.Math.Abs(key-len), dlen))
        {
          dlen = System.Math.Abs(key-len);
          tlen = key;
        }
      }

      rt = GetConfigPrivate(tlen, hei);
    } else
    {
      rt = GetConfigPrivate(len, hei);
    }

    return rt;
  }

  /// <summary>
  /// Example: "1000 2500 12" stores (12, 12, 12), and "1000 2500 12 14" stores (12, 14, 14). Lines
  /// with fewer than three fields, or where any of the first three fields fails to parse, are
  /// dropped silently.
  /// </summary>
  private void ParseConfLine(string[] line){
    if(line.Length > 2){
      try{
        // double.Parse uses the current culture, so the decimal separator it accepts follows the
        // machine's settings.
        double len = double.Parse(line[0]);
        double hei = double.Parse(line[1]);
        double bol = double.Parse(line[2]);

        double top = 0;
        double btp = 0;

        try{
          top = double.Parse(line[3]);
        }
        catch{
          top = bol;
        }

        try{
          btp = double.Parse(line[4]);
        }
        catch{
          btp = top;
        }


        if(!config.ContainsKey(len)){
          config.Add(
            len,
            new Dictionary<double, GridValue>()
            );

          config[len].Add(
                hei,
                new GridValue(bol, top, btp)
                );
        } else {
          // A repeated length-and-height pair keeps the first value read.
          if(!config[len].ContainsKey(hei)){
            config[len].Add(
                  hei,
                  new GridValue(bol, top, btp)
            );
          }
        }
      } 
      catch { }
    }
  }

  private GridValue GetConfigPrivate(double len, double hei){
    GridValue rt = null;
    double thei = 0;
    double dhei = System.Double.MaxValue;

    // Each row has at least one height, because a row is created only together with its first
    // entry.
    if(!config[len].ContainsKey(hei))
    {
      foreach(double key in config[len].Keys)
      {
        if(cs_net_lib.Compare.LE(System.Math.Abs(key-hei), dhei))
        {
          dhei = System.Math.Abs(key-hei);
          thei = key;
        }
      }

      rt = config[len][thei];
    } else
    {
      rt = config[len][hei];
    }

    return rt;
  }

  public class GridValue{
    private double primaryValue;
    private double secondaryValue;
    private double tertiaryValue;

    public GridValue(double bol, double top, double btp){
      PrimaryValue = bol;
      SecondaryValue = top;
      TertiaryValue = btp;
    }

    public double PrimaryValue{
      get {return primaryValue;}
      protected set {primaryValue = value;}
    }
    public double SecondaryValue{
      get {return secondaryValue;}
      protected set {secondaryValue = value;}
    }
    public double TertiaryValue{
      get {return tertiaryValue;}
      protected set {tertiaryValue = value;}
    }
  }

}
