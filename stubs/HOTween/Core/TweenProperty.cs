// Stand-in for HOTween's tweened property: reads and writes a property or field of the target as numbers.
using System;
using System.Reflection;
using Holoville.HOTween.Plugins;
using Holoville.HOTween.Plugins.Core;
using UnityEngine;

namespace Holoville.HOTween.Core
{
	public class TweenProperty
	{
		readonly string name;
		readonly object endValue;
		readonly bool relative;
		internal float[] from, to;

		internal TweenProperty(string name, object endValue, bool relative)
		{
			this.name = name;
			this.endValue = endValue;
			this.relative = relative;
		}

		internal void Begin(object target)
		{
			from = Read(target);
			to = (float[])from.Clone();
			PlugVector3Axis axis = endValue as PlugVector3Axis;
			if (axis != null)
			{
				to[axis.axis] = relative ? from[axis.axis] + axis.value : axis.value;
				return;
			}
			float[] end = Numbers(endValue is PlugColor ? ((PlugColor)endValue).color : endValue);
			for (int i = 0; i < to.Length; i++)
				to[i] = relative ? from[i] + end[i] : end[i];
		}

		internal void Reverse()
		{
			float[] start = from;
			from = to;
			to = start;
		}

		internal void Apply(object target, float t)
		{
			float[] value = new float[from.Length];
			for (int i = 0; i < value.Length; i++)
				value[i] = from[i] + (to[i] - from[i]) * t;
			Write(target, value);
		}

		float[] Read(object target)
		{
			PropertyInfo property = target.GetType().GetProperty(name);
			object value = property != null ? property.GetValue(target) : target.GetType().GetField(name).GetValue(target);
			return Numbers(value);
		}

		void Write(object target, float[] v)
		{
			PropertyInfo property = target.GetType().GetProperty(name);
			Type type = property != null ? property.PropertyType : target.GetType().GetField(name).FieldType;
			object value;
			if (type == typeof(Color))
				value = new Color(v[0], v[1], v[2], v[3]);
			else if (type == typeof(Quaternion))
				value = Quaternion.Euler(v[0], v[1], v[2]);
			else
				value = new Vector3(v[0], v[1], v[2]);
			if (property != null)
				property.SetValue(target, value);
			else
				target.GetType().GetField(name).SetValue(target, value);
		}

		/// <summary>
		/// Only Color, Color32, Quaternion and Vector3 values are read and written here, and
		/// anything else fails the Vector3 cast, unlike HOTween, which also tweens floats, ints and
		/// other types.
		/// </summary>
		static float[] Numbers(object value)
		{
			if (value is Color32)
				value = (Color)(Color32)value;
			if (value is Color)
			{
				Color c = (Color)value;
				return new float[] { c.r, c.g, c.b, c.a };
			}
			if (value is Quaternion)
				value = ((Quaternion)value).eulerAngles;
			Vector3 v = (Vector3)value;
			return new float[] { v.x, v.y, v.z };
		}
	}
}
