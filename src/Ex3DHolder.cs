/*
 * Shows a 3D GameObject or particle effect inside a FairyGUI component by wrapping it in a
 * GoWrapper and handing it to the child graph named holder. SetModel and SetParticle take the
 * object from the CorpsDataManager pool and fall back to loading the prefab, while
 * SetModel_Perfabs uses an object the caller passes in. All three then set the shared Model's
 * position, scale and rotation before wrapping it. The position, scale, angle and particle
 * properties all go through Model.transform, so they can only be used once Model is assigned.
 * Horizontal swipes rotate Model about its y axis when CanRotation is true.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using LuaFramework;

public partial class Ex3DHolder : GComponent
{
    GGraph holder;
    bool isListModel = false;//是否是在列表中的模型
    /// <summary>
    /// Created on the first SetModel or SetModel_Perfabs call and reused afterwards, so the swipe
    /// handler is attached only once per component.
    /// </summary>
    SwipeGesture m_swipeGesture;

    /// <summary>
    /// Defaults to false, so OnSwipeMove ignores swipes until a caller turns this on.
    /// </summary>
    public bool CanRotation;

    public Vector3 ModelPosition
    {
        get
        {
            return Model.transform.localPosition;
        }
        set
        {
            Model.transform.localPosition = value;
        }
    }
    public Vector3 ModelScale
    {
        get
        {
            return Model.transform.localScale;
        }
        set
        {
            // The value is multiplied by the UI content scale so the model grows with the UI; the
            // getter returns that multiplied local scale, not the value passed in.
            Model.transform.localScale = value * GRoot.contentScaleFactor;
        }

    }
    public Vector3 ParticleScale
    {
        set
        {
            // The list includes Model's own transform, so a ParticleSystem on the root is rescaled
            // too; transforms without a ParticleSystem keep their scale.
            var objects = Model.transform.GetComponentsInChildren<Transform>();
            foreach (var item in objects)
            {
                var particle = item.GetComponent<ParticleSystem>();
                if (particle != null)
                {
                    item.localScale = value;
                }
            }
        }
    }
    public Vector3 ModelEulerAngles
    {
        get
        {
            return Model.transform.localEulerAngles;
        }
        set
        {
            Model.transform.localEulerAngles = value;
        }

    }
    public override void ConstructFromXML(XML cxml)
    {
        base.ConstructFromXML(cxml);
        // The package item must contain a graph named holder; every SetModel and SetParticle call
        // puts its wrapper into it.
        holder = GetChild("holder").asGraph;
        isListModel = false;
    }

    /// <summary>
    /// 设置模型文件
    /// </summary>
    /// <param name="path"></param>
    public void SetModel(string path, Vector3 scale, Vector3 eulerAngles, bool isListModel = false)
    {
        this.isListModel = isListModel;
        m_corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
        // A pooled instance is preferred, and the prefab is loaded only when the pool returns null
        // for this path.
        Model = m_corpsDataManager.GetPoolObject(path);
        if (Model == null)
        {
            Model = ResManager.ResourceLoad.LoadPrefab(path);
        }
        // This places the model at the component's pivot point, pushed 1000 units forward; with
        // width 400, height 600 and pivot 0.5, 0.5 it lands at (200, -300, 1000). The y term is
        // negated because FairyGUI's y grows downward while the transform's grows upward.
        ModelPosition = Vector3.right * base.width * pivotX + Vector3.up * base.height * pivotY * -1 + Vector3.forward * 1000;
        ModelScale = scale;
        ModelEulerAngles = eulerAngles;

        GoWrapper wrapper = new GoWrapper(Model);
        // Lets stencil masks on parent components clip the 3D object.
        wrapper.supportStencil = true;
        holder.SetNativeObject(wrapper);
        // Forces FairyGUI to rebuild batching now that holder's native content has changed.
        this.InvalidateBatchingState();
        
        if (m_swipeGesture == null)
        {
            m_swipeGesture = new SwipeGesture(this);
            m_swipeGesture.onMove.Set(OnSwipeMove);
        }
    }

    //直接传预制体
    public void SetModel_Perfabs(GameObject perfabs, Vector3 scale, Vector3 eulerAngles, bool isListModel = false)
    {
        this.isListModel = isListModel;
        // The caller's object is used as is, without going through the pool or loading a prefab.
        Model = perfabs;

        ModelPosition = Vector3.right * base.width * pivotX + Vector3.up * base.height * pivotY * -1 + Vector3.forward * 1000;
        ModelScale = scale;
        ModelEulerAngles = eulerAngles;

        GoWrapper wrapper = new GoWrapper(Model);
        wrapper.supportStencil = true;
        holder.SetNativeObject(wrapper);
        this.InvalidateBatchingState();

        if (m_swipeGesture == null)
        {
            m_swipeGesture = new SwipeGesture(this);
            m_swipeGesture.onMove.Set(OnSwipeMove);
        }
    }

    /// <summary>
    /// 设置UIEffect
    /// </summary>
    /// <param name="path"></param>
    public void SetParticle(string path, Vector3 scale, Vector3 eulerAngles)
    {
        this.isListModel = false;
        // On a 1600x1200 screen, ratio is about 1.333 and difRatio 0.75, so particles shrink to
        // three quarters; screens as wide as 16:9 or wider keep scale one.
        float standardRatio = 1920f / 1080f;
        float ratio = (float)Screen.width / (float)Screen.height;
        float difRatio = (float)ratio / standardRatio;

        m_corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
        Model = m_corpsDataManager.GetPoolObject(path);
        if (Model == null)
        {
            Model = ResManager.ResourceLoad.LoadPrefab(path);
        }

        float x = (float)base.width * pivotX;
        float y = -(float)base.height * pivotY;
        ModelPosition = new Vector3(base.width * pivotX, -base.height * pivotY, 1000);
        ModelScale = scale;
        ModelEulerAngles = eulerAngles;

        var objects = Model.transform.GetComponentsInChildren<Transform>();
        foreach (var item in objects)
        {
            var particle = item.GetComponent<ParticleSystem>();
            if (particle != null)
            {
                // Only narrower screens shrink particles, which keeps effects inside the visible
                // width.
                if (ratio < standardRatio)
                {
                    item.localScale = Vector3.one * difRatio;
                }
                else
                {
                    item.localScale = Vector3.one;
                }
            }
        }

        GoWrapper wrapper = new GoWrapper(Model);
        wrapper.supportStencil = true;
        holder.SetNativeObject(wrapper);
        // No swipe gesture is created here, so an effect can only be rotated if an earlier
        // SetModel call on this component made one.
        this.InvalidateBatchingState();
    }

    public void SetXYZ(float x, float y, float z)
    {
        var position = ModelPosition;
        position.x = x;
        position.y = y;
        position.z = z;
        ModelPosition = position;
    }

    public void SetZ(float z)
    {
        // Keeps the current x and y and replaces only the depth.
        var position = ModelPosition;
        position.z = z;
        ModelPosition = position;
    }

    /// <summary>
    /// 鼠标滑动
    /// </summary>
    /// <param name="context"></param>
    void OnSwipeMove(EventContext context)
    {
        if (Model != null && CanRotation)
        {
            SwipeGesture sg = (SwipeGesture)context.sender;
            Vector3 r = Vector3.zero;
            // Only a mostly horizontal swipe rotates; a delta of (5.4, 2) gives r.y = -5, a 5
            // degree turn against the swipe direction, while a mostly vertical swipe leaves r at
            // zero so Rotate does nothing.
            if (Mathf.Abs(sg.delta.x) > Mathf.Abs(sg.delta.y))
            {
                r.y = -Mathf.Round(sg.delta.x);
                // Rounded deltas under 2 degrees, such as an x delta of 1.3, are dropped to ignore
                // jitter.
                if (Mathf.Abs(r.y) < 2)
                {
                    return;
                }
            }
            Model.transform.Rotate(r);
        }
    }
}
