// Stand-in for the db4o object database (Db4objects.Db4o), a third-party library that no registry serves.
// Written from Support2/IdentityStore: a small object store in the named file. The stored objects are kept as XML
// (one XmlSerializer entry per object, with its type name); QueryByExample takes a Type for "every object of that
// type" or an example object whose non-default public fields and properties must match; Close commits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Db4objects.Db4o
{
    public interface IObjectSet : IEnumerable
    {
        int Count { get; }
        object Next();
    }

    public interface IObjectContainer
    {
        IObjectSet QueryByExample(object template);
        void Store(object obj);
        void Delete(object obj);
        void Commit();
        bool Close();
    }

    public static class Db4oFactory
    {
        /// <summary>Opens the store in the file, creating the file when it does not exist.</summary>
        public static IObjectContainer OpenFile(string databaseFileName) => new FileObjectContainer(databaseFileName);
    }

    public class StoredEntry
    {
        public string Type;
        public string Data;
    }

    class ObjectSet : IObjectSet
    {
        readonly List<object> items;
        int next;
        public ObjectSet(List<object> items) { this.items = items; }
        public int Count => items.Count;
        public object Next() => next < items.Count ? items[next++] : null;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    class FileObjectContainer : IObjectContainer
    {
        static readonly XmlSerializer fileFormat = new XmlSerializer(typeof(List<StoredEntry>));
        readonly string path;
        readonly List<object> objects = new List<object>();
        bool closed;

        public FileObjectContainer(string path)
        {
            this.path = path;
            if (!File.Exists(path) || new FileInfo(path).Length == 0) { Commit(); return; }
            List<StoredEntry> entries;
            using (var f = File.OpenRead(path)) entries = (List<StoredEntry>)fileFormat.Deserialize(f);
            foreach (StoredEntry e in entries)
            {
                Type t = Type.GetType(e.Type, true);
                using (var r = new StringReader(e.Data)) objects.Add(new XmlSerializer(t).Deserialize(r));
            }
        }

        public IObjectSet QueryByExample(object template)
        {
            Check();
            if (template is Type type) return new ObjectSet(objects.Where(type.IsInstanceOfType).ToList());
            if (template == null) return new ObjectSet(objects.ToList());
            return new ObjectSet(objects.Where(o => template.GetType().IsInstanceOfType(o) && Matches(template, o)).ToList());
        }

        static bool Matches(object example, object candidate)
        {
            const BindingFlags pub = BindingFlags.Public | BindingFlags.Instance;
            foreach (FieldInfo f in example.GetType().GetFields(pub))
                if (!IsDefault(f.GetValue(example)) && !Equals(f.GetValue(example), f.GetValue(candidate))) return false;
            foreach (PropertyInfo p in example.GetType().GetProperties(pub).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                if (!IsDefault(p.GetValue(example)) && !Equals(p.GetValue(example), p.GetValue(candidate))) return false;
            return true;
        }

        static bool IsDefault(object v) => v == null || (v.GetType().IsValueType && v.Equals(Activator.CreateInstance(v.GetType())));

        public void Store(object obj)
        {
            Check();
            if (!objects.Any(o => ReferenceEquals(o, obj))) objects.Add(obj);   // a known object is updated in place
        }

        public void Delete(object obj)
        {
            Check();
            objects.RemoveAll(o => ReferenceEquals(o, obj));
        }

        public void Commit()
        {
            Check();
            var entries = objects.Select(o =>
            {
                using (var w = new StringWriter())
                {
                    new XmlSerializer(o.GetType()).Serialize(w, o);
                    return new StoredEntry { Type = o.GetType().AssemblyQualifiedName, Data = w.ToString() };
                }
            }).ToList();
            using (var f = File.Create(path)) fileFormat.Serialize(f, entries);
        }

        public bool Close()
        {
            if (closed) return false;
            Commit();
            closed = true;
            return true;
        }

        void Check()
        {
            if (closed) throw new InvalidOperationException("The container is closed.");
        }
    }
}
