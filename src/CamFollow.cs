/*
 * Keeps the camera trailing a target at a fixed offset, or moves it along a scripted straight path
 * on the XZ plane instead. SetTarget records the offset once. LateUpdate then smooth-damps toward
 * the target minus that offset, but only while ColseFollow is false and the copy data manager
 * reports the main camera as bound. Setting ColseFollow true and calling SetCameraMoveValue starts
 * a scripted move. Update advances that move at CameraMoveSpeed until the camera is within
 * CameraSection of the end point, so ColseFollow decides which of the two modes drives the camera.
 */
using UnityEngine;
using LuaFramework;
using Mina;


public partial class CamFollow : MonoBehaviour
{
    Vector3 offset;                
    private Vector3 cameraVelocity = Vector3.zero;
    private CopyDataManager m_CopyDataManager;
    /// <summary>
    /// Starts in follow mode with no scripted move pending, because CameraMoveEnding is true, and
    /// with a 0.3-unit tolerance for ending scripted moves.
    /// </summary>
    void Awake()
    {
        ColseFollow = false;
        CameraSection = 0.3f;
        CameraMoveEnding = true;
        TimeIncreases = 0.001f;
        m_CopyDataManager = AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
    }

    public void SetTarget(Transform target)
    {
        // target must be non-null, because its position is read at once to take the offset.
        player = target;
        Vector3 targetPos = new Vector3(player.position.x, player.position.y, player.position.z); 
        //相机与角色局部坐标之差，保证相机位置的动态变化，不要设置在Update中执行，目的是使相机适应镜头的推拉效果
        offset = targetPos - this.transform.position;
    }

    public void SetColseFollow(bool bTemp)
    {
        ColseFollow = bTemp;
    }

    /// <summary>
    /// Integer arguments are hundredths of a unit: speed 250 becomes 2.5 units per second, endPosX
    /// 1234 becomes 12.34, and speed 0 falls back to 1.0. Begin and end keep the camera's current
    /// height. Clearing CameraMoveEnding lets the next Update start moving, but only when
    /// ColseFollow is true.
    /// </summary>
    public void SetCameraMoveValue(int speed, int beginPosX, int beginPosZ, int endPosX, int endPosZ)
    {
        if (speed == 0)
        {
            CameraMoveSpeed = 1.0f;
        }
        else
        {
            CameraMoveSpeed = speed / 100f;
        }


        if (beginPosX == 0 && beginPosZ == 0)
        {
            CameraBeginPos = this.transform.position;
        }
        else
        {
            float fBeginPosX = beginPosX / 100f;
            float fBeginPosZ = beginPosZ / 100f;

            CameraBeginPos = new Vector3(fBeginPosX, this.transform.position.y, fBeginPosZ);
        }

        float fEndPosX = endPosX / 100f;
        float fEndPosZ = endPosZ / 100f;

        CameraEndPos = new Vector3(fEndPosX, this.transform.position.y, fEndPosZ);
        CameraMoveEnding = false;
    }

    public void CameraMoveing()
    {
        if(!ColseFollow)
        {
            return;
        }

        if(CameraMoveEnding)
        {
            return;
        }

        Vector3 CurPos = this.transform.position;

        // Arrival is a square box of plus or minus CameraSection on x and z only: with end x at 10
        // and tolerance 0.3, any x from 9.7 to 10.3 passes, and y is ignored.
        if ((CurPos.x <= (CameraEndPos.x + CameraSection) && CurPos.x >= (CameraEndPos.x - CameraSection) &&
                CurPos.z <= (CameraEndPos.z + CameraSection) && CurPos.z >= (CameraEndPos.z - CameraSection)))
        {
            CameraMoveEnding = true;
            // Snapping to the exact end point removes the error the tolerance leaves behind.
            this.transform.position = CameraEndPos;
        }
        else
        {
            // Direction comes from the current position to the end, and a step never passes the
            // end point.
            Quaternion rotationEnd = Quaternion.LookRotation(CameraEndPos - CurPos);
            // 方向向量lookforward,为当前位置到终点的三维方向向量
            Vector3 lookforward = rotationEnd * Vector3.forward;

            this.transform.position = CurPos + Vector3.ClampMagnitude(lookforward * CameraMoveSpeed * Time.deltaTime, (CameraEndPos - CurPos).magnitude);
        }

    }

    void Update()
    {
        CameraMoveing();
    }

    void LateUpdate()
    {
        // Runs after Update, so it reads the target's position for this frame. Follow is skipped
        // while a scripted move owns the camera or while the copy data manager reports the camera
        // as unbound.
        if (null == player)
            return;

        if(ColseFollow)
        {
            return;
        }


        if (!m_CopyDataManager.getCopyMainCameraBindState())
        {
            return;
        }

        Vector3 targetPos = new Vector3(player.position.x,player.position.y,player.position.z);
        // 根据角色局部坐标与相机差值，每帧执行位移
        this.transform.position = Vector3.SmoothDamp(this.transform.position, targetPos - offset, ref cameraVelocity, smoothTime);
    }
}
