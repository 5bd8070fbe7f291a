using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using cs_net_lib;
using TSM = Tekla.Structures.Model;

internal class RebarSpacing
{
	private List<double> _BottomSizes = new List<double>();

	private List<double> _RestSizes = new List<double>();

	private List<double> _TopSizes = new List<double>();

	private int _BottomSizeIndex;

	private int _RestSizeIndex;

	private int _TopSizeIndex;

	private int _BottomShapeIndex;

	private int _RestShapeIndex;

	private int _TopShapeIndex;

	private List<int> _BottomShapes = new List<int>();

	private List<int> _RestShapes = new List<int>();

	private List<int> _TopShapes = new List<int>();

	private Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum _RebarSpacingType;

	private double _MaxBarSize;

	private List<double> _Spacing_Down = new List<double>();

	private List<double> _Spacing_Middle = new List<double>();

	private List<double> _Spacing_Side = new List<double>();

	public RebarSpacing(string _TopShapeText, string _RestShapeText, string _BottomShapeText, string _TopSizeText, string _RestSizeText, string _BottomSizeText, string _TopSpacingText, int _BarCount, double _SpacingEqual, string _RestSpacingText, string _BottomSpacingText, int _SpacingMethod)
	{
		List<double> list = new List<double>();
		Input.ParseFloatList(_TopSpacingText.Replace(',', '.'), ref list);
		_Spacing_Side = list;
		// A leading 0.0 is inserted so a list typed with one value becomes two entries; Validate
		// treats a list of exactly one entry as empty and clears it.
		_Spacing_Side.Insert(0, 0.0);
		list = new List<double>();
		Input.ParseFloatList(_RestSpacingText.Replace(',', '.'), ref list);
		_Spacing_Middle = list;
		list = new List<double>();
		Input.ParseFloatList(_BottomSpacingText.Replace(',', '.'), ref list);
		_Spacing_Down = list;
		// The trailing spacings are reversed before the 0.0 is put at the front, so "50 100"
		// becomes 0, 100, 50.
		_Spacing_Down.Reverse();
		_Spacing_Down.Insert(0, 0.0);
		// _TopShapeText feeds _TopShapes and _BottomShapeText feeds _BottomShapes, so NextTopShape
		// reads the top input and NextBottomShape the bottom input.
		_TopShapes = ParseIntList(_TopShapeText);
		_RestShapes = ParseIntList(_RestShapeText);
		_BottomShapes = ParseIntList(_BottomShapeText);
		_TopShapeIndex = (_RestShapeIndex = (_BottomShapeIndex = 0));
		_TopSizes = ParseDoubleList(_TopSizeText);
		_RestSizes = ParseDoubleList(_RestSizeText);
		_BottomSizes = ParseDoubleList(_BottomSizeText);
		_TopSizeIndex = (_RestSizeIndex = (_BottomSizeIndex = 0));
		_SetRebarMaximum();
		// Modes 0 to 5 replace whatever was parsed into _RestSpacingText with a single value; only
		// other modes keep the typed step list as exact spacings.
		switch (_SpacingMethod)
		{
		case 0:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
			_Spacing_Middle.Clear();
			// In exact-number mode the single middle entry is a bar count, not a distance.
			_Spacing_Middle.Add(_BarCount);
			break;
		case 1:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_TARGET_SPACE;
			_Spacing_Middle.Clear();
			_Spacing_Middle.Add(_SpacingEqual);
			break;
		case 2:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START;
			_Spacing_Middle.Clear();
			_Spacing_Middle.Add(_SpacingEqual);
			break;
		case 3:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END;
			_Spacing_Middle.Clear();
			_Spacing_Middle.Add(_SpacingEqual);
			break;
		case 4:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE;
			_Spacing_Middle.Clear();
			_Spacing_Middle.Add(_SpacingEqual);
			break;
		case 5:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH;
			_Spacing_Middle.Clear();
			_Spacing_Middle.Add(_SpacingEqual);
			break;
		default:
			_RebarSpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
			break;
		}
	}

	/// <summary>
	/// Copies the lists and spacing type but restarts every cursor at zero, so the copy hands out
	/// values from the first entry again.
	/// </summary>
	public RebarSpacing(RebarSpacing _RSD)
	{
		_TopShapes = new List<int>(_RSD._TopShapes);
		_RestShapes = new List<int>(_RSD._RestShapes);
		_BottomShapes = new List<int>(_RSD._BottomShapes);
		_TopSizes = new List<double>(_RSD._TopSizes);
		_RestSizes = new List<double>(_RSD._RestSizes);
		_BottomSizes = new List<double>(_RSD._BottomSizes);
		_Spacing_Side = new List<double>(_RSD._Spacing_Side);
		_Spacing_Middle = new List<double>(_RSD._Spacing_Middle);
		_Spacing_Down = new List<double>(_RSD._Spacing_Down);
		_RebarSpacingType = _RSD._RebarSpacingType;
		_SetRebarMaximum();
		_TopShapeIndex = (_RestShapeIndex = (_BottomShapeIndex = 0));
		_TopSizeIndex = (_RestSizeIndex = (_BottomSizeIndex = 0));
	}

	/// <summary>
	/// Each read advances a cursor, so reading this property changes the next result; once _BottomSizes
	/// is used up it falls back to RestSize, which may itself advance.
	/// </summary>
	public double NextBottomSize
	{
		get
		{
			if (_BottomSizeIndex < _BottomSizes.Count)
			{
				double result = _BottomSizes[_BottomSizeIndex];
				_BottomSizeIndex++;
				return result;
			}
			return RestSize;
		}
	}

	public double RestSize
	{
		get
		{
			// With no rest sizes this adds 8.0 to _RestSizes, so later reads and MaxBarSize see that
			// entry.
			double result = 8.0;
			if (_RestSizeIndex >= _RestSizes.Count)
			{
				if (_RestSizes.Count == 0)
				{
					_RestSizes.Add(8.0);
					result = 8.0;
				}
				else
				{
					// After the rest list is used up, its last value repeats forever instead of
					// the cursor moving past the end.
					result = _RestSizes[_RestSizes.Count - 1];
				}
			}
			else
			{
				result = _RestSizes[_RestSizeIndex];
				_RestSizeIndex++;
			}
			return result;
		}
	}

	public double NextTopSize
	{
		get
		{
			if (_TopSizeIndex < _TopSizes.Count)
			{
				double result = _TopSizes[_TopSizeIndex];
				_TopSizeIndex++;
				return result;
			}
			return RestSize;
		}
	}

	public Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum SpacingType
	{
		get
		{
			return _RebarSpacingType;
		}
		protected set
		{
			_RebarSpacingType = value;
		}
	}

	public double MaxBarSize
	{
		get
		{
			return _MaxBarSize;
		}
		protected set
		{
			_MaxBarSize = value;
		}
	}

	public List<double> TrailingSpacings
	{
		get
		{
			return _Spacing_Down;
		}
		protected set
		{
			_Spacing_Down = value;
		}
	}

	public List<double> PrimarySpacings
	{
		get
		{
			return _Spacing_Middle;
		}
		protected set
		{
			_Spacing_Middle = value;
		}
	}

	public List<double> LeadingSpacings
	{
		get
		{
			return _Spacing_Side;
		}
		protected set
		{
			_Spacing_Side = value;
		}
	}

	public int NextBottomShape
	{
		get
		{
			if (_BottomShapeIndex < _BottomShapes.Count)
			{
				int result = _BottomShapes[_BottomShapeIndex];
				_BottomShapeIndex++;
				return result;
			}
			return RestShape;
		}
	}

	public int RestShape
	{
		get
		{
			// Same pattern as RestSize: an empty _RestShapes gets 1 added, and once used up the
			// last entry repeats.
			int result = 1;
			if (_RestShapeIndex >= _RestShapes.Count)
			{
				if (_RestShapes.Count == 0)
				{
					_RestShapes.Add(1);
					result = 1;
				}
				else
				{
					result = _RestShapes[_RestShapes.Count - 1];
				}
			}
			else
			{
				result = _RestShapes[_RestShapeIndex];
				_RestShapeIndex++;
			}
			return result;
		}
	}

	public int NextTopShape
	{
		get
		{
			if (_TopShapeIndex < _TopShapes.Count)
			{
				int result = _TopShapes[_TopShapeIndex];
				_TopShapeIndex++;
				return result;
			}
			return RestShape;
		}
	}

	/// <summary>
	/// Fills empty lists with defaults taken from neighbouring lists, removes a plugin default
	/// value from the head of the middle spacings, and resets all cursors. It always returns true.
	/// </summary>
	public bool Validate(PluginBase _Plugin)
	{
		bool result = true;
		if (_Spacing_Side.Count == 1)
		{
			_Spacing_Side.Clear();
		}
		if (_Spacing_Down.Count == 1)
		{
			_Spacing_Down.Clear();
		}
		if (_BottomShapes.Count == 0 && _RestShapes.Count == 0 && _TopShapes.Count == 0)
		{
			_RestShapes.Add(1);
		}
		else if (_RestShapes.Count == 0 && _TopShapes.Count == 0)
		{
			// Only the bottom list has values, so its first entry becomes the rest shape.
			_RestShapes.Add(_BottomShapes[0]);
		}
		else if (_RestShapes.Count == 0 && _BottomShapes.Count == 0)
		{
			// Only the top list has values, so its last entry becomes the rest shape.
			_RestShapes.Add(_TopShapes[_TopShapes.Count - 1]);
		}
		if (_BottomSizes.Count == 0 && _RestSizes.Count == 0 && _TopSizes.Count == 0)
		{
			_RestSizes.Add(8.0);
		}
		else if (_RestSizes.Count == 0 && _TopSizes.Count == 0)
		{
			_RestSizes.Add(_BottomSizes[0]);
		}
		else if (_RestSizes.Count == 0 && _BottomSizes.Count == 0)
		{
			_RestSizes.Add(_TopSizes[_TopSizes.Count - 1]);
		}
		// An undefined plugin field shows up as the plugin default value, so it is dropped rather
		// than used as a spacing.
		if (_Spacing_Middle.Count != 0 && _Plugin.IsDefaultValue(_Spacing_Middle[0]))
		{
			_Spacing_Middle.RemoveAt(0);
		}
		// Exact-number mode defaults to 20 bars; every other mode defaults to a spacing of 100.
		if (_Spacing_Down.Count == 0 && _Spacing_Middle.Count == 0 && _Spacing_Side.Count == 0)
		{
			if (_RebarSpacingType == Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
			{
				_Spacing_Middle.Add(20.0);
			}
			else
			{
				_Spacing_Middle.Add(100.0);
			}
		}
		_TopShapeIndex = 0;
		_RestShapeIndex = 0;
		_BottomShapeIndex = 0;
		_TopSizeIndex = 0;
		_RestSizeIndex = 0;
		_BottomSizeIndex = 0;
		// Recomputed last because the steps above may have added entries to the value lists.
		_SetRebarMaximum();
		return result;
	}

	public int BottomSizeCount()
	{
		return _BottomSizes.Count;
	}

	public int BottomShapeCount()
	{
		return _BottomShapes.Count;
	}

	public int LastTopSizeIndex()
	{
		return _TopSizes.Count - 1;
	}

	public int LastTopShapeIndex()
	{
		return _TopShapes.Count - 1;
	}

	/// <summary>
	/// Picks the last value from the first non-empty list in the order bottom, rest, top, and 0.0
	/// when all are empty; FirstSize searches in the opposite order.
	/// </summary>
	public double LastSize()
	{
		double result = ((_BottomSizes.Count <= 0) ? ((_RestSizes.Count <= 0) ? ((_TopSizes.Count <= 0) ? 0.0 : _TopSizes[_TopSizes.Count - 1]) : _RestSizes[_RestSizes.Count - 1]) : _BottomSizes[_BottomSizes.Count - 1]);
		return result;
	}

	public double FirstSize()
	{
		double result = ((_TopSizes.Count <= 0) ? ((_RestSizes.Count <= 0) ? ((_BottomSizes.Count <= 0) ? 0.0 : _BottomSizes[0]) : _RestSizes[0]) : _TopSizes[0]);
		return result;
	}

	/// <summary>
	/// Values are rounded to whole numbers and kept only if they are in the fixed set checked by
	/// IsStandardBarSize; for example 15.6 rounds to 16 and is kept, while 15.4 rounds to 15 and is dropped.
	/// </summary>
	private static List<double> ParseDoubleList(string _String)
	{
		List<double> _List_String = new List<double>();
		List<double> list = new List<double>();
		Input.ParseFloatList(_String.Replace(',', '.'), ref _List_String);
		foreach (double item in _List_String)
		{
			double val = Math.Round(item, 0);
			if (IsStandardBarSize(val))
			{
				list.Add(val);
			}
		}
		return list;
	}

	private static List<int> ParseIntList(string _String)
	{
		List<double> _List_String = new List<double>();
		List<int> list = new List<int>();
		Input.ParseFloatList(_String.Replace(',', '.'), ref _List_String);
		foreach (double item in _List_String)
		{
			double val = Math.Round(item, 0);
			// Only whole values from 1 to 12 are kept; 0.4 rounds to 0 and 12.6 rounds to 13, so
			// both are dropped.
			if (Compare.GT(val, 0.0) && Compare.LT(val, 13.0))
			{
				list.Add(Convert.ToInt32(val));
			}
		}
		return list;
	}

	private static bool IsStandardBarSize(double _Value)
	{
		bool result = false;
		return result | Compare.EQ(_Value, 6.0) | Compare.EQ(_Value, 8.0) | Compare.EQ(_Value, 10.0) | Compare.EQ(_Value, 12.0) | Compare.EQ(_Value, 14.0) | Compare.EQ(_Value, 16.0) | Compare.EQ(_Value, 20.0) | Compare.EQ(_Value, 25.0) | Compare.EQ(_Value, 32.0) | Compare.EQ(_Value, 40.0);
	}

	private void _SetRebarMaximum()
	{
		_MaxBarSize = 0.0;
		// 8.0 is the starting floor only when _TopSizes is empty; otherwise the maximum starts at 0.0
		// and is the largest value in the three lists.
		if (_TopSizes.Count == 0)
		{
			_MaxBarSize = 8.0;
		}
		foreach (double item in _TopSizes)
		{
			if (Compare.GT(item, _MaxBarSize))
			{
				_MaxBarSize = item;
			}
		}
		foreach (double item2 in _RestSizes)
		{
			if (Compare.GT(item2, _MaxBarSize))
			{
				_MaxBarSize = item2;
			}
		}
		foreach (double item3 in _BottomSizes)
		{
			if (Compare.GT(item3, _MaxBarSize))
			{
				_MaxBarSize = item3;
			}
		}
	}

}
