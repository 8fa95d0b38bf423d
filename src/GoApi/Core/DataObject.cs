/*
 * Base for API data objects that tracks which public properties were provided and detects changes
 * against a JSON snapshot. Each instance keeps a case-insensitive map from property name to
 * reflection info plus a provided flag. The IProvidedProperties indexer reads and writes through
 * that map and marks written properties provided, and Patch uses it to copy only provided values.
 * Snapshot serializes the object with Json.NET and recurses into nested data objects and
 * collections. GetChangeMap reserializes the object and compares top-level entries with that
 * snapshot. The constructor marks every property provided and takes the first snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace GoApi.Core
{
	public abstract class DataObject : IProvidedProperties
	{
		private Dictionary<string, DataObjectPropertyInfo> propertiesProvidedStateList;

		private JContainer snapshot;

		/// <summary>
		/// True for the same type, an assignable type, or a type or interface that is a constructed
		/// form of an open generic testType; for example List&lt;Order&gt;, with Order a
		/// DataObject, is assignable to IEnumerable&lt;DataObject&gt; through covariance.
		/// </summary>
		internal static bool IsOfType(Type type, Type testType)
		{
			if (type == testType)
			{
				return true;
			}

			if (testType.IsAssignableFrom(type))
			{
				return true;
			}

			// Returns the single generic argument of a matching generic; Single throws if the
			// definition has more than one argument.
			Func<Type, Type> findTestType = (i) => i.IsGenericType && i.GetGenericTypeDefinition() == testType ? i.GetGenericArguments().Single() : null;

			if (findTestType(type) != null)
			{
				return true;
			}

			foreach (Type i in type.GetInterfaces())
			{
				if (findTestType(i) != null)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The selector must be a direct member access such as x =&gt; x.Name; any other body makes
		/// the MemberExpression cast throw.
		/// </summary>
		internal static bool IsProvided<T, TParam>(T dataObject, Expression<Func<T, TParam>> selector) where T : DataObject
		{
			if (dataObject == null)
			{
				throw new ArgumentNullException(nameof(dataObject));
			}

			var propertyName = ((MemberExpression)selector.Body).Member.Name;

			return ((IProvidedProperties)dataObject).IsProvided(propertyName);
		}

		protected DataObject()
		{
			ResetProvidedPropertiesList(true);
			Snapshot();
		}

		object IProvidedProperties.this[string propertyName]
		{
			get
			{
				DataObjectPropertyInfo info;
				// Lookups ignore case, so "name" finds a property called Name.
				if (propertiesProvidedStateList.TryGetValue(propertyName, out info))
				{
					return info.PropertyInfo.GetValue(this, null);
				}
				throw new ArgumentException("The property " + propertyName + " was not found in " + GetType().FullName, nameof(propertyName));
			}
			set
			{
				DataObjectPropertyInfo info;
				if (propertiesProvidedStateList.TryGetValue(propertyName, out info))
				{
					info.PropertyInfo.SetValue(this, value, null);
					info.IsProvided = true;
				}
				else
				{
					throw new ArgumentException("The property " + propertyName + " was not found in " + GetType().FullName, nameof(propertyName));
				}
			}
		}

		/// <summary>
		/// No key property gives null; more than one throws.
		/// </summary>
		internal System.Reflection.PropertyInfo GetKeyProperty()
		{
			var properties = GetType().GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(KeyAttribute)));

			if (!properties.Any())
				return null;

			if (properties.Count() > 1)
				throw new Exception("Class can only contain one property with Key attribute");

			return properties.First();
		}

		bool IProvidedProperties.HasProperty(string propertyName)
		{
			return propertiesProvidedStateList.ContainsKey(propertyName);
		}

		bool IProvidedProperties.IsProvided(string propertyName)
		{
			DataObjectPropertyInfo propertyInfo;
			// Unknown names report false, while the indexer and SetIsProvided throw for them.
			propertiesProvidedStateList.TryGetValue(propertyName, out propertyInfo);
			return propertyInfo != null && propertyInfo.IsProvided;
		}

		void IProvidedProperties.SetIsProvided(string propertyName, bool state)
		{
			if (!propertiesProvidedStateList.ContainsKey(propertyName))
			{
				throw new ArgumentException("The property " + propertyName + " was not found in " + GetType().FullName, nameof(propertyName));
			}
			propertiesProvidedStateList[propertyName].IsProvided = state;
		}

		void IProvidedProperties.ResetProvidedState(bool state, bool nested)
		{
			ResetProvidedPropertiesList(state);
			if (!nested)
				return;

			// Every property getter runs; values that are IProvidedProperties or sequences of them
			// are reset recursively, and anything else becomes a null child skipped by ?.
			foreach (var value in propertiesProvidedStateList.Values.Select(p => p.PropertyInfo.GetValue(this)))
			{
				foreach (var child in value as IEnumerable<IProvidedProperties> ?? new[] { value as IProvidedProperties })
					child?.ResetProvidedState(state, true);
			}
		}

		private void ResetProvidedPropertiesList(bool state)
		{
			// Builds a new map instead of changing flags, discarding earlier provided states;
			// indexer properties are left out because GetValue is called without index arguments.
			propertiesProvidedStateList = new Dictionary<string, DataObjectPropertyInfo>(StringComparer.InvariantCultureIgnoreCase);

			var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0);
			foreach (var propertyInfo in properties)
			{
				propertiesProvidedStateList[propertyInfo.Name] = new DataObjectPropertyInfo
				{
					PropertyInfo = propertyInfo,
					IsProvided = state
				};
			}
		}

		[ApiDocsIgnore]
		public void Patch(IProvidedProperties source)
		{
			IProvidedProperties target = this;

			// Writing through target marks each copied property provided on this object as well.
			foreach (string property in this.propertiesProvidedStateList.Select(p => p.Key))
			{
				if (source.IsProvided(property))
				{
					target[property] = source[property];
				}
			}
		}

		[ApiDocsIgnore]
		public void Patch(IProvidedProperties source, params string[] properties)
		{
			if (properties == null)
			{
				Patch(source);
				return;
			}

			IProvidedProperties target = this;
			// Intersect compares case-sensitively, so requested names must match the property
			// name's exact case; a null array copies every provided property.
			foreach (var property in this.propertiesProvidedStateList.Select(p => p.Key).Intersect(properties))
			{
				if (source.IsProvided(property))
				{
					target[property] = source[property];
				}
			}
		}

		internal bool HasSnapshot()
		{
			return snapshot != null;
		}

		internal void Snapshot()
		{
			// For a JSON object the container's children are the top-level properties that
			// GetChangeMap compares; nested objects get their own independent snapshots.
			snapshot = JsonConvert.DeserializeObject<JContainer>(JsonConvert.SerializeObject(this));
			foreach (var property in GetType().GetProperties())
			{
				if (IsOfType(property.PropertyType, typeof(DataObject)))
				{
					(property.GetValue(this) as DataObject)?.Snapshot();
				}

				if (IsOfType(property.PropertyType, typeof(IEnumerable<DataObject>)))
				{
					var enumerator = property.GetValue(this) as IEnumerable<DataObject>;
					if (enumerator != null)
					{
						foreach (var dataObject in enumerator)
						{
							dataObject.Snapshot();
						}
					}
				}
			}
		}

		internal List<string> GetChangeMap()
		{
			if (!HasSnapshot())
				throw new NullReferenceException("You must call snappshot before changemap can be called");

			var changes = new List<string>();
			var current = JsonConvert.DeserializeObject<JContainer>(JsonConvert.SerializeObject(this));
			// Matching is by path, so a Name changed from "A" to "B" adds "Name"; entries that
			// appear only in the current JSON are not reported.
			foreach (var snapshotProperty in snapshot.Children())
			{
				var currentProperty = current.FirstOrDefault(t => t.Path == snapshotProperty.Path);
				if (!JToken.DeepEquals(snapshotProperty, currentProperty))
				{
					changes.Add(currentProperty.Path);
				}
			}

			// The key property joins the list whenever it is non-null, even if unchanged.
			var properties = GetType().GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(KeyAttribute)));
			if (properties.Count() > 1)
				throw new Exception("Data object can only contain one property with Key attribute");

			if (properties.Any())
			{
				var property = properties.First();
				if (!changes.Contains(property.Name) && property.GetValue(this) != null)
					changes.Add(property.Name);
			}

			return changes;
		}

		private class DataObjectPropertyInfo
		{
			public PropertyInfo PropertyInfo { get; set; }

			public bool IsProvided { get; set; }
		}
	}
}
