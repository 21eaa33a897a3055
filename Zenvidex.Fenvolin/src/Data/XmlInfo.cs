/*
 * Writes an object graph into an XML document where every object gets its own element directly
 * under the root, tagged with id="itemN" and a type attribute holding its namespace, and reads
 * such a document back into objects. Serialize writes the root object, whose ToXml (or a surrogate
 * save method) calls the Add methods, and AddValue places each nested object as another top-level
 * element with an ref placeholder where it is used. Deserialize and the Get methods follow those
 * ref links, build objects through a non-public constructor or static FromXml taking this
 * instance, and cache them by id so shared objects come back once. Every Add and Get call works on
 * the shared current element, so nested calls switch it and then restore it.
 */
using Zenvidex.Fenvolin.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// 表示XML元数据，把对象序列化为XML，以及从XML反序列化为对象
    /// </summary>
    public class XmlInfo : MarshalByRefObject
    {
        public const string Expression = "Expression", IsString = "IsString", PropType = "PropType", OwnerParentName = "OwnerParentName", Name = "Name", QueryParameter = "QueryParameter", Function = "Function", LengthOrPrecision = "LengthOrPrecision", Scale = "Scale", DatePart = "DatePart", ArgumentsArray = "ArgumentsArray", Operator = "Operator", OperandsArray = "OperandsArray";

        /// <summary>
        /// id到已序列化对象的映射
        /// </summary>
        private readonly Dictionary<int, object> _ids;

        /// <summary>
        /// XML文档
        /// </summary>
        private readonly XmlDocument doc;
        /// <summary>
        /// 版本
        /// </summary>
        private readonly string _version;

        /// <summary>
        /// 当前正在序列化/反序列化的Xml元素
        /// </summary>
        private XmlElement _currentElement;

        /// <summary>
        /// id到Xml元素的映射
        /// </summary>
        private Dictionary<int, XmlElement> _elements;

        /// <summary>
        /// 【服务端使用】初始化一个 <see cref="XmlInfo"/> 类的新实例
        /// </summary>
        /// <param name="documentElementName">文档元素名</param>
        /// <param name="version">xml版本</param>
        public XmlInfo(string documentElementName, string version)
        {
            // Both maps start empty here; while writing, the id of each new object is taken from
            // the count of _ids.
            _ids = new Dictionary<int, object>();
            _elements = new Dictionary<int, XmlElement>();
            doc = new XmlDocument();
            _version = version;
            // The declaration names UTF-8 as the encoding, and the empty third argument leaves out
            // the standalone attribute.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, string.Empty);
            doc.AppendChild(xmldecl);
            XmlElement root = doc.CreateElement(documentElementName);
            // Version reads the field assigned just above, so that assignment must stay before
            // this call.
            AppendAttribute(root, "version", Version); // 为XML的根元素添加"version"属性，记录XML版本号
            doc.AppendChild(root);
        }

        /// <summary>
        /// 【客户端使用】初始化一个 <see cref="XmlInfo"/> 类的新实例
        /// </summary>
        /// <param name="xml">XML字符串</param>
        public XmlInfo(string xml)
        {
            _ids = new Dictionary<int, object>();
            _elements = new Dictionary<int, XmlElement>();
            doc = new XmlDocument();
            // Clearing XmlResolver keeps the load from resolving external resources such as a DTD.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // The root must carry a version attribute; without one the indexer returns null and
            // reading Value throws.
            _version = doc.DocumentElement.Attributes["version"].Value;
            // Every child of the root must carry an id, because the map built here is how ref
            // links are resolved while reading.
            LoadElementsToDictionary();
        }

        /// <summary>
        /// Called by LoadFromFile with a document that is already loaded; it otherwise matches the
        /// string constructor.
        /// </summary>
        private XmlInfo(XmlDocument document)
        {
            _ids = new Dictionary<int, object>();
            _elements = new Dictionary<int, XmlElement>();
            doc = document;
            _version = doc.DocumentElement.Attributes["version"].Value;
            LoadElementsToDictionary();
        }

        /// <summary>
        /// 加载元素到字典
        /// </summary>
        private void LoadElementsToDictionary()
        {
            // The map is rebuilt from scratch, so ids of elements no longer in the document are
            // dropped.
            _elements = new Dictionary<int, XmlElement>();
            // The loop casts every child of the root to XmlElement, so a comment node there makes
            // the cast throw, and two elements with the same id make Add throw.
            foreach (XmlElement root in doc.DocumentElement.ChildNodes)
            {
                _elements.Add(GetElementId(root), root);
            }
        }

        /// <summary>
        /// 获取Xml版本号
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// 比较xml版本，是否小于等于给定的版本
        /// </summary>
        /// <param name="version">比较的版本</param>
        /// <returns></returns>
        public bool VersionIsLessOrEqual(string version)
        {
            // Both strings need at least two numeric parts separated by dots; extra parts are
            // ignored, and a missing or non-numeric part throws. Example: a document at "2.3"
            // compared with "2.5" has equal majors and 3 is not above 5, so true; compared with
            // "1.9", 2 is above 1, so false.
            string[] arr = version.Split('.');
            int major = int.Parse(arr[0]);
            int minor = int.Parse(arr[1]);

            string[] documentParts = _version.Split('.');
            int documentMajor = int.Parse(documentParts[0]);
            int documentMinor = int.Parse(documentParts[1]);

            if (documentMajor > major)
                return false;

            if (documentMajor == major && documentMinor > minor)
                return false;

            return true;
        }

        /// <summary>
        /// 从指定文件读取xml
        /// </summary>
        /// <param name="file">文件名</param>        
        public static XmlInfo LoadFromFile(string file)
        {
            // The same resolver rule as the string constructor applies when loading from a file.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(file);

            return new XmlInfo(doc);
        }


        #region 序列化

        /// <summary>
        /// 获取当前正在序列化/反序列化的Xml元素
        /// </summary>
        private XmlElement CurrentElement
        {
            get
            {
                // _currentElement stays null until Serialize, Deserialize or an array or object
                // read sets it, so Add and Get calls made outside such a pass fail here.
                if (_currentElement == null)
                {
                    throw new InvalidOperationException("当前没有正在序列化的对象，无法向属性赋值");
                }
                return _currentElement;
            }
        }

        /// <summary>
        /// GetStringFromElement and GetObjElement both read the nil="true" element created here
        /// back as null; prepend puts it before the parent's existing children.
        /// </summary>
        private XmlElement CreateNullChild(XmlElement parent, string childName, bool prepend)
        {
            XmlElement element = doc.CreateElement(childName);
            if (prepend)
            {
                parent.PrependChild(element);
            }
            else
            {
                parent.AppendChild(element);
            }
            AppendAttribute(element, "nil", "true");
            return element;
        }

        /// <summary>
        /// 创建一个child元素，并把child元素附加到parent元素上
        /// </summary>
        /// <param name="parent">要创建的child元素的父元素</param>
        /// <param name="childName">要创建的child的名称</param>
        /// <param name="childText">child元素的值。若该参数为null，则创建一个代表null的child元素。若为string.Empty，则创建一个代表string.Empty的child元素。</param>
        /// <param name="prepend">若为true，则将child插入到parent的最前面；否则插入到parent的最后面。</param>
        /// <returns>新创建的child元素。</returns>
        private XmlElement CreateChildWithText(XmlElement parent, string childName, string childText, bool prepend)
        {
            XmlElement childElement = doc.CreateElement(childName);
            if (prepend)
            {
                parent.PrependChild(childElement);
            }
            else
            {
                parent.AppendChild(childElement);
            }
            // Null becomes an empty element marked nil. An empty string becomes an element with an
            // empty text node, which after saving and reloading has no children and reads back as
            // string.Empty.
            if (childText == null)
            {
                AppendAttribute(childElement, "nil", "true");
            }
            else
            {
                AppendAttribute(childElement, "xsi:type", "xsd:string");

                XmlText text = doc.CreateTextNode(childText);
                childElement.AppendChild(text);
            }

            return childElement;
        }

        /// <summary>
        /// 根据id取得元素
        /// </summary>
        /// <param name="id">id，1表示第一个元素，2表示第二个元素，以此类推</param>
        /// <returns></returns>
        private XmlElement GetElementById(int id)
        {
            // The ids come from the id attributes collected at load time, so an ref naming an
            // unknown item number fails here.
            if (!_elements.ContainsKey(id))
            {
                throw new InvalidOperationException(string.Format("i:ref找到指向#item{0}的元素，但被引用元素不存在。", id));
            }

            return _elements[id];
        }

        /// <summary>
        /// 得到i:ref属性
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private XmlAttribute GetHrefAttribute(object item)
        {
            // The object must already hold an id in _ids, which CreateElementHelper gives it; the
            // third object written, for example, yields "#item3".
            int id = GetValueId(item);
            if (id == -1)
            {
                throw new InvalidOperationException("对象尚未序列化，无法生成代表引用的XML。");
            }

            XmlAttribute attr = doc.CreateAttribute("ref");
            attr.Value = "#item" + id.ToString();
            return attr;
        }

        private XmlElement GetMainElement()
        {
            // Serialize appends its root object first and later objects are only inserted after
            // existing ones, so the first child is always the object to rebuild.
            return (XmlElement)doc.DocumentElement.ChildNodes[0];
        }

        private XmlElement GetObjElement(XmlElement parent, string enclosingElementName)
        {
            // The name is passed to SelectSingleNode as an XPath, so a plain name matches the
            // first direct child with that name.
            XmlElement enclosing = (XmlElement)parent.SelectSingleNode(enclosingElementName);
            if (enclosing == null)
            {
                throw new InvalidOperationException(string.Format("当前元素未定义Xml子元素{0}。", enclosingElementName));
            }
            return GetObjElement(enclosing);
        }

        /// <summary>
        /// An enclosing element either holds its object inline as its single child, is marked nil,
        /// or carries an ref naming a top-level element. Substring(5) strips "#item", so
        /// "#item12" gives id 12.
        /// </summary>
        private XmlElement GetObjElement(XmlElement enclosing)
        {
            string refAttr = enclosing.GetAttribute("ref");
            if (string.IsNullOrEmpty(refAttr))
            {
                if (enclosing.ChildNodes.Count > 1)
                {
                    throw new InvalidOperationException("对应元素下子元素不唯一");
                }

                if (enclosing.GetAttribute("nil") == "true")
                {
                    return null;
                }

                return (XmlElement)enclosing.ChildNodes[0];
            }

            int id = int.Parse(refAttr.Substring(5));
            return GetElementById(id);
        }

        /// <summary>
        /// A cached result for the element's id is returned first, so an object referenced from
        /// several places is rebuilt only once. Otherwise the type comes from the element name plus
        /// its type attribute, and the object is built either by a non-public instance constructor
        /// taking XmlInfo or by a non-public static FromXml(XmlInfo), also searched on base types.
        /// Either one reads its data through the Get methods, which work on the current element the
        /// caller has set to this element.
        /// </summary>
        private object GetValueByElement(XmlElement objectElement)
        {
            if (objectElement == null)
            {
                return null;
            }

            int id = GetElementId(objectElement);
            if (_ids.ContainsKey(id))
            {
                return _ids[id];
            }

            string nameSpace = objectElement.GetAttribute("type");
            // Dots in the element name become '+', the reflection separator for nested types.
            string typeName = ElementNameToTypeName(objectElement.Name, nameSpace);
            Type t = GetTypeByName(nameSpace, typeName);
            object result;
            ConstructorInfo constructor = t.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding, null, new Type[] { typeof(XmlInfo) }, new ParameterModifier[0]);
            if (constructor != null)
            {
                try
                {
                    result = constructor.Invoke(new object[] { this });
                }
                catch (TargetInvocationException e)
                {
                    // The invoked constructor's own exception is unwrapped so the caller sees its
                    // message rather than the reflection wrapper.
                    Exception inner = e.InnerException;
                    if (inner != null)
                    {
                        throw new InvalidOperationException(inner.Message, inner);
                    }
                    else
                    {
                        throw new InvalidOperationException("反序列化对象时发生异常。", e);
                    }
                }
            }
            else
            {
                MethodInfo method = t.GetMethod("FromXml", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.ExactBinding, null, new Type[] { typeof(XmlInfo) }, new ParameterModifier[0]);
                if (method == null)
                {
                    throw new InvalidOperationException(string.Format("类型{0}未定义FromXml()方法", typeName));
                }

                try
                {
                    result = method.Invoke(null, new object[] { this });
                }
                catch (TargetInvocationException e)
                {
                    Exception inner = e.InnerException;
                    if (inner != null)
                    {
                        throw new InvalidOperationException(inner.Message, inner);
                    }
                    else
                    {
                        throw new InvalidOperationException("反序列化对象时发生异常。", e);
                    }
                }
            }

            // The constructor or FromXml may already have registered the object through
            // AddToDictionary, so adding again would throw on the duplicate key.
            if (!_ids.ContainsKey(id))
            {
                _ids.Add(id, result); //对xml元素对象添加到_ids中以便缓存下来
            }
            return result;
        }



        /// <summary>
        /// The scan compares with Equals, so two distinct objects whose Equals override calls them
        /// equal share one id; -1 means no match. The cost grows with the number of objects
        /// written.
        /// </summary>
        private int GetValueId(object value)
        {
            foreach (var kvp in _ids)
            {
                if (kvp.Value.Equals(value))
                {
                    return kvp.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// 创建对象元素
        /// </summary>
        /// <param name="item">表示要序列化为Xml的对象，该对象可以是任何类的实例(请看下面的说明)。但它必须实现IXmlAware接口。待序列化的对象不能为<c>null</c>。</param>
        /// <param name="surrogate">一个类型，该类型在序列化和反序列化时替代传入的item进行执行。</param>
        /// <param name="parent">Xml中，创建的元素的父级元素</param>
        /// <param name="enclosingName">Xml中，被创建的元素的上级元素的名字</param>
        /// <param name="reference">true表示要生成一个xml描述对另一个对象的引用</param>
        /// <returns>新建的对象元素，该元素必没有向root<see cref="XmlInfo.doc"/>中添加任何子元素。</returns>
        private XmlElement CreateObjElement(object item, Type surrogate, XmlElement parent, string enclosingName, bool reference)
        {
            // 名称空间和元素名
            string nameSpace;
            // When a surrogate type is given, it names the element instead of the item's own type,
            // so reading builds the surrogate type.
            string elementName = TypeToElementName(surrogate ?? item.GetType(), out nameSpace);

            // The id is assigned here, before any reference is written, because AppendReference
            // looks that id up.
            XmlElement newEle = CreateElementHelper(item, elementName, nameSpace);

            // Parent is null only for the root object from Serialize, which goes straight under
            // the document root.
            if (parent == null)
            {
                doc.DocumentElement.AppendChild(newEle);
                return newEle;
            }

            if (string.IsNullOrEmpty(enclosingName))
            {
                throw new ArgumentNullException("enclosingName");
            }

            // The parent gets an empty placeholder with ref, and the object element is inserted
            // after the top-level element that contains the parent. Example: item1 writes A
            // (item2), A writes C (item3), then item1 writes B (item4); the order becomes item1,
            // item4, item2, item3.
            if (reference)
            {
                AppendReference(parent, enclosingName, item);
                XmlNode node = parent;
                while (node.ParentNode != doc.DocumentElement)
                {
                    node = node.ParentNode;
                }
                doc.DocumentElement.InsertAfter(newEle, node);
            }
            else
            {
                // AddValue and Serialize both pass true, so objects always end up as top-level
                // elements and never inline.
                XmlElement enclosing = AppendEmptyChild(parent, enclosingName);
                enclosing.AppendChild(newEle);
            }
            return newEle;
        }

        /// <summary>
        /// 创建一个新元素及其最基本的属性，这个新元素不会添加到XmlDocument中。
        /// </summary>
        /// <param name="item">新建元素对应的对象</param>
        /// <param name="name">新元素的名字</param>
        /// <param name="nameSpace">名称空间</param>
        /// <returns></returns>
        private XmlElement CreateElementHelper(object item, string name, string nameSpace)
        {
            // 查找元素的值
            int id = GetValueId(item);
            // Writing an instance that already has an element throws; AddValue sends known objects
            // to AppendReference before reaching this.
            if (id != -1)
            {
                throw new InvalidOperationException("序列化对象时发生错误，发现一个已经序列化过但尚未释放的对象。");
            }

            // 全文唯一的id
            id = _ids.Count + 1;
            _ids.Add(id, item);

            // 添加属性
            XmlElement newEle = doc.CreateElement(name);
            XmlAttribute attrId = doc.CreateAttribute("id");
            // Ids start at 1 and follow write order. The type attribute holds only the namespace,
            // since the element name already carries the type name.
            attrId.Value = "item" + id.ToString();
            newEle.Attributes.Append(attrId);
            XmlAttribute attrType = doc.CreateAttribute("type");
            attrType.Value = nameSpace;
            newEle.Attributes.Append(attrType);
            return newEle;
        }

        /// <summary>
        /// 为用户提供的便利公开方法
        /// </summary>
        /// <param name="text"></param>
        /// <param name="name"></param>
        public void AddString(string text, string name)
        {
            // Nothing stops two children with the same name; the Get methods resolve a name
            // through SelectSingleNode, so only the first is read.
            CreateChildWithText(CurrentElement, name, text, false);
        }

        public void AddBool(bool value, string name)
        {
            // bool.ToString gives "True" or "False", which bool.Parse in GetBool accepts.
            AddString(value.ToString(), name);
        }

        public void AddInt(int value, string name)
        {
            AddString(value.ToString(), name);
        }

        public void AddLong(long value, string name)
        {
            AddString(value.ToString(), name);
        }

        public void AddFloat(float value, string name)
        {
            AddString(value.ToString(), name);
        }

        public void AddDouble(double value, string name)
        {
            // The default ToString here and double.Parse in GetDouble both follow the current
            // culture, so writing and reading need the same culture for values such as 1.5.
            AddString(value.ToString(), name);
        }

        /// <summary>
        /// 把数组添加到元素中
        /// </summary>
        /// <remarks>只有数组元素类型受支持。不支持有些情况下有些支持，这要求复杂的编程，不如在同类的对象的内部实现这种处理。多维数组不受支持，应该编写嵌套类型来处理这种情况。</remarks>
        public void AddArray(Array value, string name)
        {
            // A null array becomes the named element holding an item child with nil="true",
            // which GetArray reads as null.
            XmlElement array;
            if (value == null)
            {
                array = AppendEmptyChild(CurrentElement, name);
                AppendNullChild(array, "item");
                return;
            }

            if (value.Rank > 1)
            {
                throw new ArgumentException("仅支持单维数组。", "value");
            }

            if (value.GetLowerBound(0) != 0)
            {
                throw new ArgumentException("仅支持基于0的数组。", "value");
            }

            Type elemType = value.GetType().GetElementType();
            // Simple element types are written as text; enums write their member name, which
            // Enum.Parse reads back. Any other element type goes through AddValue, so each item
            // must implement IXmlAware or carry a surrogate.
            bool singleElement = elemType == typeof(string) || elemType == typeof(bool) || elemType == typeof(int) || elemType == typeof(long) || elemType == typeof(float) || elemType == typeof(double) || elemType.IsEnum;
            var currEle = _currentElement;
            array = AppendEmptyChild(CurrentElement, name);
            XmlElement enclosing = AppendEmptyChild(array, "item");
            // AppendAttribute and AddString write to the current element, so it is switched to the
            // item element and put back after the loop.
            _currentElement = enclosing;
            // The type attribute holds the element type's FullName, for example "System.Int32" for
            // an int array, and GetArray<T> compares it exactly.
            AppendAttribute("type", elemType.FullName);
            AppendAttribute("count", value.Length.ToString());
            for (int index = 0; index < value.GetLength(0); index++)
            {
                object element = value.GetValue(index);
                if (singleElement)
                {
                    // Each item becomes an element child; a null string item is written with
                    // nil="true".
                    AddString(element == null ? null : element.ToString(), "element");
                }
                else
                {
                    AddValue(element, "element");
                }
            }
            _currentElement = currEle;
        }

        /// <summary>
        /// 为parent元素添加一个空的子元素
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        public XmlElement AppendEmptyChild(XmlElement parent, string childName)
        {
            // The child has no attributes; it serves as the enclosing or placeholder element for
            // values and arrays.
            XmlElement child = doc.CreateElement(childName);
            parent.AppendChild(child);
            return child;
        }

        /// <summary>
        /// 为parent元素添加一个带nil="true"属性的子元素，表示空值
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        private XmlElement AppendNullChild(XmlElement parent, string childName)
        {
            return CreateNullChild(parent, childName, false);
        }


        /// <summary>
        /// 给当前元素增加一个属性
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <param name="value">属性值</param>
        public void AppendAttribute(string name, string value)
        {
            AppendAttribute(CurrentElement, name, value);
        }

        private void AppendAttribute(XmlElement element, string name, string value)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value;
            element.Attributes.Append(attr);
        }

        /// <summary>
        /// 取得当前元素的属性值
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <returns>属性值</returns>
        public string GetAttribute(string name)
        {
            return CurrentElement.GetAttribute(name);
        }

        /// <summary>
        /// 返回表示Xml中一个引用的元素，这个引用元素是一个空元素，并使用“ref”指向要引用的元素。
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="elementName"></param>
        /// <param name="referencedObject"></param>
        private void AppendReference(XmlElement parent, string elementName, object referencedObject)
        {
            // The placeholder carries only ref, for example an owner element with
            // ref="#item2".
            XmlElement reference = AppendEmptyChild(parent, elementName);
            XmlAttribute foo = GetHrefAttribute(referencedObject);
            reference.Attributes.Append(foo);
        }
        #endregion

        #region 反序列化


        /// <summary>
        /// 取得element元素text text值
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private static string GetStringFromElement(XmlElement element)
        {
            // A nil element gives null, an element with no children gives string.Empty, and
            // otherwise the first child node's value is returned.
            if (element == null)
            {
                throw new ArgumentNullException("element");
            }

            if (element.GetAttribute("nil") == "true")
            {
                return null;
            }

            if (element.ChildNodes.Count == 0)
            {
                return string.Empty;
            }

            return element.ChildNodes[0].Value;
        }

        /// <summary>
        /// 根据当前元素的子元素（注意，不是后代，必须是子元素）获取元素
        /// </summary>
        /// <param name="name"></param>
        /// <returns>指定的元素</returns>
        private XmlElement GetChildElement(string name)
        {
            // Only direct children are matched; an element with more than one child node throws so
            // that a value is never read from mixed content.
            XmlElement ele = (XmlElement)CurrentElement.SelectSingleNode(name);
            if (ele == null)
            {
                throw new InvalidOperationException(string.Format("当前元素未定义Xml子元素{0}。", name));
            }
            if (ele.ChildNodes.Count > 1)
            {
                throw new InvalidOperationException("对应元素下子元素不唯一");
            }
            return ele;
        }

        /// <summary>
        /// 【反序列化】检查当前元素是否含有一个指定名字的子元素
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>
        /// 	<c>true</c> 如果当前元素含有对应名字的子元素；否则 <c>false</c>。
        /// </returns>
        public bool Contains(string name)
        {
            // Lets a reader test for an optional value first, since the Get methods throw when the
            // child is missing.
            XmlElement ele = (XmlElement)CurrentElement.SelectSingleNode(name);
            return ele != null;
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式，若子元素的nil属性为true，返回null
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public string GetString(string name)
        {
            return GetStringFromElement(GetChildElement(name));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public int GetInt(string name)
        {
            // A nil child yields null, which int.Parse rejects with ArgumentNullException; the
            // other numeric and bool getters behave the same way.
            return int.Parse(GetStringFromElement(GetChildElement(name)));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public long GetLong(string name)
        {
            return long.Parse(GetStringFromElement(GetChildElement(name)));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public double GetDouble(string name)
        {
            return double.Parse(GetStringFromElement(GetChildElement(name)));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public float GetFloat(string name)
        {
            return float.Parse(GetStringFromElement(GetChildElement(name)));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素的字符串表现形式
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>子元素的字符串值</returns>
        public bool GetBool(string name)
        {
            return bool.Parse(GetStringFromElement(GetChildElement(name)));
        }

        /// <summary>
        /// Returns false when the array was written as null; otherwise calls the callback once per
        /// item in document order. GetObjElement steps from the named child into its single item
        /// element, which carries the type, count and nil attributes.
        /// </summary>
        private bool GetArray<T>(string name, Action<T> itemDeserializedCallback)
        {
            Type elemType = typeof(T);
            bool singleItem = elemType == typeof(string) || elemType == typeof(bool) || elemType == typeof(int) || elemType == typeof(long) || elemType == typeof(float) || elemType == typeof(double) || elemType.IsEnum;
            XmlElement currEle = CurrentElement;
            XmlElement array = GetObjElement(currEle, name);
            _currentElement = array;
            try
            {
                string typeNameV = GetAttribute("type");
                string refAttr = GetAttribute("nil");
                if (refAttr == "true")
                {
                    return false;
                }

                // The match is exact, so an array written as int[] cannot be read as long[].
                if (typeNameV != elemType.FullName)
                {
                    throw new InvalidOperationException(string.Format("数组中的元素类型不兼容。想要的元素类型为“{0}”，实际为“{1}”。", elemType.Name, typeNameV));
                }

                // A count of 0 skips the length check; otherwise the number of element children
                // must equal count, so count="3" with two children throws.
                int count = int.Parse(GetAttribute("count"));
                XmlNodeList items = array.SelectNodes("element");
                if (count > 0 && (items == null || items.Count != count))
                {
                    throw new InvalidOperationException("Xml中的数据有误，提供的数组长度与实际长度不一致。");
                }

                for (int index = 0; index < count; index++)
                {
                    T item;
                    if (singleItem)
                    {
                        item = FromString<T>(GetStringFromElement((XmlElement)items[index]));
                    }
                    else
                    {
                        // Object items are resolved through their placeholder, following ref to
                        // the shared element, so the same instance can appear in several arrays.
                        item = (T)GetValueByEnclosingElement((XmlElement)items[index]);
                    }

                    if (itemDeserializedCallback != null)
                    {
                        itemDeserializedCallback(item);
                    }
                }
            }
            finally
            {
                // The finally puts the caller's element back even when an item fails to read.
                _currentElement = currEle;
            }
            return true;
        }

        /// <summary>
        /// 取得数组，每当数组项被反序列化时，将调用<paramref name="itemDeserializedCallback"/>。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arrayName"></param>
        /// <param name="itemDeserializedCallback"></param>
        public void GetItems<T>(string arrayName, Action<T> itemDeserializedCallback)
        {
            // The result is dropped, so a null array simply produces no callbacks.
            GetArray(arrayName, itemDeserializedCallback);
        }

        /// <summary>
        /// 取得数组
        /// </summary>
        /// <remarks>只有数组元素类型受支持。不支持有些情况下有些支持，这要求复杂的编程，不如在同类的对象的内部实现这种处理。多维数组、列表等不受支持。</remarks>
        public T[] GetArray<T>(string name)
        {
            // A null array gives null and a count of 0 gives an empty array; the capacity of 10 is
            // only a starting size.
            List<T> list = new List<T>(10);
            if (!GetArray<T>(name, list.Add))
            {
                return null;
            }

            return list.ToArray();
        }

        /// <summary>
        /// 从字符串表现形式转换为指定类型值
        /// </summary>
        private static T FromString<T>(string text)
        {
            // Only the types AddArray writes as text are handled. A null text passes through for
            // string but makes every Parse call throw.
            if (typeof(T).IsEnum)
            {
                return (T)Enum.Parse(typeof(T), text);
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }
            if (typeof(T) == typeof(int))
            {
                return (T)(object)int.Parse(text);
            }
            if (typeof(T) == typeof(bool))
            {
                return (T)(object)bool.Parse(text);
            }
            if (typeof(T) == typeof(long))
            {
                return (T)(object)long.Parse(text);
            }
            if (typeof(T) == typeof(float))
            {
                return (T)(object)float.Parse(text);
            }
            if (typeof(T) == typeof(double))
            {
                return (T)(object)double.Parse(text);
            }
            throw new NotSupportedException(string.Format("类型{0}不是一个单一值类型。", typeof(T).FullName));
        }

        /// <summary>
        /// 【反序列化】取得当前元素指定的名字的子元素，并反序列化其中表示的对象
        /// </summary>
        /// <param name="name">子元素的名字</param>
        /// <returns>表示子元素的对象</returns>
        public object GetValue(string name)
        {
            // The current element is switched to the resolved object element so the object's
            // constructor or FromXml reads its own children; the finally restores the caller's
            // element so it can go on reading its own fields.
            XmlElement original = CurrentElement;
            XmlElement enclosing = GetObjElement(original, name);
            _currentElement = enclosing;
            try
            {
                return GetValueByElement(enclosing);
            }
            finally
            {
                _currentElement = original; //恢复当前元素
            }
        }

        /// <summary>
        /// 检查当前的Xml中是否包含名为name的值
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ValueExists(XmlElement parent, string name)
        {
            // Takes the parent explicitly, so it works without a current element.
            XmlElement ele = (XmlElement)parent.SelectSingleNode(name);
            return ele != null;
        }

        /// <summary>
        /// Does what GetValue does but starts from an enclosing element that is already known, as
        /// array items have no name to look up.
        /// </summary>
        private object GetValueByEnclosingElement(XmlElement enclosing)
        {
            XmlElement original = CurrentElement;
            XmlElement objectElement = GetObjElement(enclosing);
            _currentElement = objectElement;

            try
            {
                return GetValueByElement(objectElement);
            }
            finally
            {
                _currentElement = original; //恢复当前元素
            }
        }

        /// <summary>
        /// A missing member, or a nil value that yields null, is rethrown as
        /// InvalidOperationException naming the enum type and the text.
        /// </summary>
        public object GetEnum(string name, Type type)
        {
            string text = GetString(name);
            try
            {
                return Enum.Parse(type, text);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(
                    string.Format("枚举类型{0}中没有成员{1}", type.FullName, text), e);
            }
        }
        #endregion

        /// <summary>
        /// 向序列化后的xml文档中添加一个新的元素
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="name"></param>
        public void AddValue(object obj, string name)
        {
            // There are three cases: null gives a nil child, an object already written gives only
            // an ref placeholder, and a new object gets a top-level element plus a placeholder
            // before its ToXml runs against that element.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Xml元素名不能为空", "name");
            }
            XmlElement current = CurrentElement;
            // 对象对应的类型需要实现IXmlAware接口
            if (obj == null)
            {
                AppendNullChild(current, name);
                return;
            }
            // Because an object is registered before its ToXml runs, a cycle ends here: if A
            // writes B and B writes A, the second visit to A writes only a reference.
            if (ContainsValue(obj))
            {
                AppendReference(current, name, obj);
                return;
            }

            XmlSurrogateAttribute surrogateAttr = GetSurrogateAttribute(obj.GetType());
            XmlElement element = CreateObjElement(obj, surrogateAttr?.Type, current, name, true);
            // The new element becomes current while the object writes itself; the parent element
            // is restored once it returns.
            _currentElement = element;
            CallToXml(obj, surrogateAttr);
            _currentElement = current;
        }

        /// <summary>
        /// Without a surrogate save method the object itself must implement IXmlAware, or the cast
        /// throws InvalidCastException. With one, the method is invoked statically with this
        /// instance and the object.
        /// </summary>
        private void CallToXml(object obj, XmlSurrogateAttribute surrogateAttr)
        {
            if (surrogateAttr == null || surrogateAttr.SaveMethod == null)
            {
                ((IXmlAware)obj).ToXml(this);
            }
            else
            {
                try
                {
                    surrogateAttr.SaveMethod.Invoke(null, new object[] { this, obj });
                }
                catch (TargetInvocationException e)
                {
                    Exception inner = e.InnerException;
                    if (inner != null)
                    {
                        throw new InvalidOperationException(inner.Message, inner);
                    }
                    else
                    {
                        throw new InvalidOperationException("使用代理类型方式序列化时发生异常。", e);
                    }
                }
            }
        }

        /// <summary>
        /// With inherit set to true, an attribute placed on a base class also applies to derived
        /// types; the first matching attribute found is used.
        /// </summary>
        private static XmlSurrogateAttribute GetSurrogateAttribute(Type type)
        {
            const bool inherit = true;
            if (type.IsDefined(typeof(XmlSurrogateAttribute), inherit))
            {
                foreach (var attr in type.GetCustomAttributes(inherit))
                {
                    XmlSurrogateAttribute surrogateAttr = attr as XmlSurrogateAttribute;
                    if (surrogateAttr != null)
                    {
                        return surrogateAttr;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 序列化对象，序列化前之前保存的xml信息都会被删除
        /// </summary>
        /// <param name="obj">要序列化的对象，它必须可以转换到<see cref="IXmlAware"/></param>
        public void Serialize(IXmlAware obj)
        {
            // Clearing the ids restarts numbering at item1 so one instance can serialize again.
            // Only element children of the root are removed, so other node types stay.
            _ids.Clear();
            //删除文档中的所有元素
            for (int i = doc.DocumentElement.ChildNodes.Count - 1; i >= 0; i--)
            {
                if (doc.DocumentElement.ChildNodes[i] is XmlElement)
                {
                    doc.DocumentElement.RemoveChild(doc.DocumentElement.ChildNodes[i]);
                }
            }
            XmlSurrogateAttribute surrogateAttr = GetSurrogateAttribute(obj.GetType());
            // A null parent makes the root object the first child of the document root, which
            // Deserialize later starts from.
            XmlElement root = CreateObjElement(obj, surrogateAttr?.Type, null, null, true);
            _currentElement = root;
            CallToXml(obj, surrogateAttr);
        }

        /// <summary>
        /// 反序列化已经保存的xml信息
        /// </summary>
        public object Deserialize()
        {
            // Reading starts at the first top-level element, and the other top-level elements are
            // pulled in through ref as its fields are read. The id cache is not cleared, so a
            // second call returns the same cached root object.
            _currentElement = GetMainElement();
            return GetValueByElement(_currentElement);
        }

        /// <summary>
        /// Strips the "item" prefix and parses the rest, so "item7" gives 7. A missing attribute or
        /// a non-numeric remainder throws.
        /// </summary>
        private static int GetElementId(XmlElement element)
        {
            string id = element.GetAttribute("id");
            if (string.IsNullOrEmpty(id))
            {
                throw new InvalidOperationException("Xml元素没有id属性。");
            }
            int result;
            if (!int.TryParse(id.Substring("item".Length), out result))
            {
                throw new InvalidOperationException("Xml元素id值无效。");
            }
            return result;
        }

        /// <summary>
        /// An object being built can register itself under the current element's id before reading
        /// its children, so a child that refers back gets this instance instead of starting a
        /// second build. Registering the same element twice makes Dictionary.Add throw.
        /// </summary>
        public void AddToDictionary(object item)
        {
            int id = GetElementId(CurrentElement);
            _ids.Add(id, item);
        }

        /// <summary>
        /// The dictionary's ContainsValue compares with Equals, as GetValueId does, so both agree
        /// on which objects count as already written.
        /// </summary>
        private bool ContainsValue(object item)
        {
            return _ids.ContainsValue(item);
        }

        /// <summary>
        /// 将xmlInfo保存为fileName
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveToFile(string fileName)
        {
            // The saved file includes the declaration, and LoadFromFile reads it back.
            doc.Save(fileName);
        }

        /// <summary>
        /// 取得类型信息
        /// </summary>
        /// <returns></returns>
        public static Type GetTypeByName(string namespaceName, string shortTypeName)
        {
            // Dots in the short name become '+', so namespace "A.B" with "Outer.Inner" gives
            // "A.B.Outer+Inner". A null result throws with the short name in the message.
            Type result = Converter.ToType(string.Format("{0}.{1}", namespaceName, shortTypeName.Replace('.', '+')));
            if (result == null)
            {
                throw new InvalidOperationException(string.Format("错误的类型：{0}", shortTypeName));
            }
            return result;
        }

        private static string ElementNameToTypeName(string name, string nameSpace)
        {
            // Undoes the dot joining done by TypeToElementName for nested types.
            return name.Replace('.', '+');
        }

        /// <summary>
        /// 返回代表指定类型的xml元素名。
        /// </summary>
        /// <param name="t"></param>
        /// <param name="nameSpace"></param>
        /// <returns></returns>
        private static string TypeToElementName(Type t, out string nameSpace)
        {
            // 嵌套类型
            if (t.IsNested)
            {
                // For nested types the recursion climbs DeclaringType to the outermost type, whose
                // namespace is returned; A.B.Outer+Inner gives "Outer.Inner" with namespace "A.B".
                string name = t.Name;
                nameSpace = t.Namespace;
                name = TypeToElementName(t.DeclaringType, out nameSpace) + "." + name;
                return name;
            }
            nameSpace = t.Namespace;
            return t.Name;
        }

        /// <summary>
        /// 将名称转换为属性类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PropertyType PropTypeFromString(string type)
        {
            try
            {
                // The parse ignores case, and Enum.Parse also accepts numeric strings; any failure
                // is rethrown as NotSupportedException.
                return (PropertyType)Enum.Parse(typeof(PropertyType), type, true);
            }
            catch (Exception e)
            {
                throw new NotSupportedException(string.Format("不支持的属性类型：{0}", type), e);
            }
        }


        /// <summary>
        /// 对应的xml字符串
        /// </summary>
        public string Xml
        {
            // The text includes the XML declaration and is the form the string constructor
            // accepts.
            get { return doc.OuterXml; }
        }
    }
}
