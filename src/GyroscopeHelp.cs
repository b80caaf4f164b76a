using UnityEngine;

/// <summary>
/// 陀螺仪辅助类，给场景中球型Hierarchy对象，挂载该脚本即可实现全景效果
/// </summary>
public partial class GyroscopeHelp : MonoBehaviour
{
    /// <summary>
    /// 初始化陀螺仪（获取陀螺仪信息）
    /// </summary>
    protected void Start()
    {  
        #region 初始化与陀螺仪相关的导航信息
        //将属性设为true 表示初始化陀螺仪信息，enable为true陀螺仪传感器 可用false 参数设置为默认值
        Input.gyro.enabled = true;
        //当初始化陀螺仪信息后，即可调用该静态属性获取当前重力加速度数据
        Vector3 v = Input.gyro.gravity;
        //当初始化陀螺仪信息后，即可调用该静态属性获取当前陀螺旋加速数据
        Vector3 u = Input.gyro.rotationRate;
        //当初始化陀螺仪信息并经过一定的 渲染周期后，即可调用该静态属性获取当前陀螺旋加速不受偏转数据
        Vector3 v2 = Input.gyro.rotationRateUnbiased;
        //设置陀螺仪信息采集频率  设置采集周期为0.1  单位为秒
        Input.gyro.updateInterval = 0.1f;
        //当初始化陀螺仪信息后，即可调用该静态属性获取当前设备的线性加速度数据
        Vector3 u2 = Input.gyro.userAcceleration;
        #endregion
    }

    /// <summary>
    /// 相应实时陀螺仪信息的变化 实时计算当前陀螺仪在 x y z三轴上的偏转角度
    /// </summary>
    protected void Update()
    {
        //持续设置方向（旋转变换）//eulerAngles欧拉角,attitude属性  获取当前设备的方位
        transform.rotation = Quaternion.Slerp(transform.rotation, Input.gyro.attitude, lowPassFilterFactor);
    }
}
