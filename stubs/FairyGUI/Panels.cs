// Stand-in for FairyGUI's UIPanel and UIPainter (a package component placed on a scene GameObject) and the RenderImage add-on.
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>Shows component componentName of package packageName on this GameObject; ui is created on first use.</summary>
    public class UIPanel : MonoBehaviour
    {
        /// <summary>
        /// Only these settings are read here; FairyGUI's UIPanel also has render mode, camera,
        /// sorting order, fit-screen and hit-test settings, which this stub lacks.
        /// </summary>
        public string packageName;
        public string componentName;
        /// <summary>Resources path of the package, added when the package is not loaded yet.</summary>
        public string packagePath;

        Container _container;
        GComponent _ui;
        bool _created;

        public Container container
        {
            get
            {
                if (_container == null)
                {
                    _container = new Container();
                    _container.name = "UIPanel";
                    _container.worldSpace = true;
                    _container.AttachGameObject(gameObject);
                }
                return _container;
            }
        }

        public GComponent ui
        {
            get
            {
                if (!_created)
                    CreateUI_PlayMode();
                return _ui;
            }
        }

        void Start()
        {
            if (!_created)
                CreateUI_PlayMode();
        }

        /// <summary>(Re)creates ui from packageName/componentName.</summary>
        public void CreateUI()
        {
            if (_ui != null)
            {
                _ui.Dispose();
                _ui = null;
            }
            CreateUI_PlayMode();
        }

        void CreateUI_PlayMode()
        {
            _created = true;
            if (string.IsNullOrEmpty(packageName) || string.IsNullOrEmpty(componentName))
                return;
            if (UIPackage.GetByName(packageName) == null && !string.IsNullOrEmpty(packagePath))
                UIPackage.AddPackage(packagePath);
            _ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
            if (_ui != null)
                container.AddChild(_ui.displayObject);
        }

        void OnDestroy()
        {
            if (_ui != null)
                _ui.Dispose();
            _ui = null;
            if (_container != null)
            {
                _container.AttachGameObject(null);
                _container.Dispose();
            }
        }
    }

    /// <summary>Paints a package component onto this GameObject's mesh; here it keeps the component and its sorting order.</summary>
    public class UIPainter : MonoBehaviour
    {
        public string packageName;
        public string componentName;

        int _sortingOrder;
        Container _container;
        GComponent _ui;
        bool _created;

        public Container container
        {
            get
            {
                if (_container == null)
                {
                    _container = new Container();
                    _container.name = "UIPainter";
                    _container.worldSpace = true;
                    _container.AttachGameObject(gameObject);
                }
                return _container;
            }
        }

        public GComponent ui
        {
            get
            {
                if (!_created)
                    CreateUI();
                return _ui;
            }
        }

        public int sortingOrder { get { return _sortingOrder; } set { SetSortingOrder(value, false); } }

        /// <summary>
        /// The apply flag is ignored here, whereas FairyGUI's UIPainter acts on it to re-sort at
        /// once; this stub only stores the order and copies it to the container.
        /// </summary>
        public void SetSortingOrder(int value, bool apply)
        {
            _sortingOrder = value;
            container.renderingOrder = value;
        }

        /// <summary>
        /// Nothing is painted onto the mesh's material here, unlike FairyGUI's UIPainter, which
        /// renders the component to a texture; the component only joins a world-space container.
        /// </summary>
        public void CreateUI()
        {
            if (_ui != null)
            {
                _ui.Dispose();
                _ui = null;
            }
            _created = true;
            if (string.IsNullOrEmpty(packageName) || string.IsNullOrEmpty(componentName))
                return;
            _ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
            if (_ui != null)
                container.AddChild(_ui.displayObject);
        }

        public void ApplyModifiedProperties(bool sortingOrderChanged)
        {
            if (sortingOrderChanged)
                SetSortingOrder(_sortingOrder, true);
        }

        /// <summary>data: [packageName, componentName]; recreates the UI when they change.</summary>
        public void OnUpdateSource(object[] data)
        {
            string newPackage = data.Length > 0 ? data[0] as string : null;
            string newComponent = data.Length > 1 ? data[1] as string : null;
            if (newPackage == packageName && newComponent == componentName && _created)
                return;
            packageName = newPackage;
            componentName = newComponent;
            CreateUI();
        }

        public void EM_BeforeUpdate() { }
        public void EM_Update(UpdateContext context) { container.Update(context); }
        public void EM_Reload() { CreateUI(); }
        public int EM_sortingOrder { get { return _sortingOrder; } }

        void OnDestroy()
        {
            if (_ui != null)
                _ui.Dispose();
            _ui = null;
            if (_container != null)
            {
                _container.AttachGameObject(null);
                _container.Dispose();
            }
        }
    }
}

/// <summary>Renders 3D models into a GGraph: models under modelRoot, seen by camera, shown in the holder.</summary>
public class RenderImage
{
    GGraph _holder;
    GameObject _root;
    List<GameObject> _models = new List<GameObject>();
    GObject[] _backgrounds = new GObject[0];

    public Transform modelRoot { get; private set; }
    public Camera camera { get; private set; }

    /// <summary>
    /// No render texture is made here, unlike FairyGUI's RenderImage, which renders the models into
    /// one that the holder shows; instead the whole root, camera included, is wrapped in a
    /// GoWrapper.
    /// </summary>
    public RenderImage(GGraph holder)
    {
        _holder = holder;
        _root = new GameObject("RenderImage");
        Object.DontDestroyOnLoad(_root);
        GameObject cameraObject = new GameObject("Camera");
        cameraObject.transform.SetParent(_root.transform, false);
        camera = cameraObject.AddComponent<Camera>();
        GameObject modelObject = new GameObject("ModelRoot");
        modelObject.transform.SetParent(_root.transform, false);
        modelRoot = modelObject.transform;
        _holder.SetNativeObject(new GoWrapper(_root));
    }

    public void SetBackground(GObject image) { _backgrounds = new GObject[] { image }; }
    public void SetBackground(GObject image1, GObject image2) { _backgrounds = new GObject[] { image1, image2 }; }

    /// <summary>Instantiates the Resources prefab at path under modelRoot in slot index (replacing what was there).</summary>
    public GameObject AddModelAt(string path, int index)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
            return null;
        RemoveModelAt(index);
        GameObject model = Object.Instantiate(prefab);
        model.transform.SetParent(modelRoot, false);
        while (_models.Count <= index)
            _models.Add(null);
        _models[index] = model;
        return model;
    }

    public void RemoveModelAt(int index)
    {
        if (index < 0 || index >= _models.Count || _models[index] == null)
            return;
        Object.Destroy(_models[index]);
        _models[index] = null;
    }

    /// <summary>Shows only the model in slot index.</summary>
    public void SetModelState(int index)
    {
        for (int i = 0; i < _models.Count; i++)
            if (_models[i] != null)
                _models[i].SetActive(i == index);
    }

    public void Dispose()
    {
        _holder.SetNativeObject(null);
        if (_root != null)
            Object.Destroy(_root);
        _root = null;
        _models.Clear();
    }
}
