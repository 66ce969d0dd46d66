/*
 * Implements an on-screen joystick driven by drag events: dragging moves the small circle within
 * m_MaxRadius of the centre, rotates the direction arrow toward the pointer and exposes a unit
 * direction through Position. Ending a drag or calling Reset returns the knob to the centre and
 * dims the circles; SetMovingJoyStick and SetDirector drive the same visuals from outside without
 * touching Position. The last instance to wake is reachable through Instance. Update counts
 * static_delay seconds from each drag start and then sets beginMove.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SymeVo
{
	public class JoyStick : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{

		//摇杆背景
		[SerializeField]
		private RectTransform m_JoyStick;
		//摇杆大圈
		[SerializeField]
		private RectTransform m_BigCircle;
		//摇杆小圈
		[SerializeField]
		private RectTransform m_SmallCircle;
		//方向箭头
		[SerializeField]
		private Transform m_Director;
		//大圈Image组件
		private Image m_BigCircleImg;
		//小圈Image组件
		private Image m_SmallCircleImg;
		//摇杆的向量值
		private Vector2 m_Position;
		//大圈的最小半径
		private float m_MinRadius = 10f;
		//大圈最大半径
		public float m_MaxRadius = 70f;
		/// <summary>
		/// Set in Awake; with several instances the one that woke last wins.
		/// </summary>
		private static JoyStick m_Inst = null;
		public static JoyStick Instance {
			get {
				return m_Inst;
			}
		}

		public bool isJoyStickStart = false;
        [HideInInspector]
        public bool beginMove;

		//记录触点x
		private Vector2 m_PointerPos = Vector2.zero;

		//在drag里面new会有gc
		private static Color circleImgColor = new Color(0f,0f,0f);
		private static Vector3 vec3Tmp = new Vector3(0f, 0f, 0f);

        private GameObject m_DirectorGo;
        private bool m_DirectorGoActive;

        private Vector3 tempAngle = Vector3.zero;

        /// <summary>
        /// Seconds a drag must last before beginMove turns true; copied into delay on Awake and on
        /// each drag start.
        /// </summary>
        public float static_delay = 0.3f;

        private float delay = 0.3f;

        public Vector2 Position {
			get {
				return m_Position;
			}
		}

        public Camera defaultPressCamera;

		//初始化摇杆
		void Awake()
		{
			m_Inst = this;
            delay = static_delay;

		}

		void Start()
		{
			m_DirectorGo = m_Director.gameObject;
            m_DirectorGoActive = m_DirectorGo.activeSelf;
			m_BigCircleImg = m_BigCircle.GetComponent<Image>();
			m_SmallCircleImg = m_SmallCircle.GetComponent<Image>();
			
			SetAlpha(0.5f);
			SetScale(1f);
            SetDirectorActive(false);
        }

		public void OnBeginDrag(PointerEventData eventData)
		{
			SetAlpha(1.2f);
            beginMove = false;
            isJoyStickStart = true;

            delay = static_delay;
		}

        void Update()
        {
            // beginMove stays true after the countdown, even past the drag's end, until the next
            // drag start clears it.
            if(isJoyStickStart)
            {
                delay -= Time.deltaTime;
                if(delay < 0)
                {
                    beginMove = true;
                }
            }
        }

		public void OnDrag(PointerEventData data)
		{
			Camera pressCamera = data.pressEventCamera;
			if(pressCamera == null)
			{
				pressCamera = defaultPressCamera;
			}

			// Converts the screen point into m_JoyStick's local space, so the knob offset is
			// measured from that rect's pivot; nothing changes if the point can't be mapped.
			if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_JoyStick, data.position, pressCamera, out m_PointerPos))
			{
                // The first camera that maps successfully is kept for later events that carry no
                // press camera.
                if(defaultPressCamera == null)
				{
					defaultPressCamera = pressCamera;
				}

                if (m_PointerPos.magnitude <= m_MaxRadius)
				{
					m_SmallCircle.anchoredPosition = m_PointerPos;
				}

				else
				{
					// Past the rim the knob sits on it in the pointer's direction: a pointer at
					// (100, 0) with radius 70 puts it at (70, 0).
					m_SmallCircle.anchoredPosition = m_MaxRadius * m_PointerPos.normalized;
				}

				float minRadioProportion = m_PointerPos.magnitude;
				if (minRadioProportion > m_MaxRadius)
				{
					minRadioProportion = m_MaxRadius;
				}

                SetDirectorActive(true);

				// Vector3.Angle gives 0 to 180 degrees; the cross product's z equals minus the
				// pointer's x, so a pointer to the right turns the angle negative: (1, 0) gives
				// -90, a clockwise turn toward the right.
				float angleFun = Vector3.Angle(Vector3.up, m_PointerPos.normalized);
                Vector3 crossVec = Vector3.Cross(Vector3.up, m_PointerPos.normalized);

				if (crossVec.z != 0)
				{
					angleFun *= Mathf.Abs(crossVec.z) / crossVec.z;
				}

                tempAngle.x = 0;
                tempAngle.y = 0;
                tempAngle.z = angleFun;

                m_Director.eulerAngles = tempAngle;

                // Passes 1 at the centre rising to 1.2 at the rim.
                SetScale(0.2f * (minRadioProportion / m_MaxRadius) + 1f);

				// Inside the 10-unit dead zone the output is zero; beyond it only the direction is
				// kept, not the distance.
				if (m_PointerPos.magnitude > m_MinRadius)
				{
					m_Position = m_PointerPos.normalized;
				}
				else
				{
					m_Position = Vector2.zero;
				}
			}

            


        }


		public void OnEndDrag(PointerEventData eventData)
		{
			isJoyStickStart = false;

			m_Position = Vector2.zero;
			m_SmallCircle.anchoredPosition = Vector2.zero;
			SetAlpha(0.5f);
			SetScale(1f);
            SetDirectorActive(false);
        }



        //	lua调用的时候，reset一下
        public void Reset()
        {
            m_Position = Vector2.zero;
            m_SmallCircle.anchoredPosition = Vector2.zero;
            if (m_BigCircleImg)
            {
                SetAlpha(0.5f);
                SetScale(1f); 
            }
        }

		private void SetAlpha(float alphaValue)
		{
			//判断图片Image是否得到
			if (m_BigCircleImg)
			{
				circleImgColor.r = m_BigCircleImg.color.r;
				circleImgColor.g = m_BigCircleImg.color.g;
				circleImgColor.b = m_BigCircleImg.color.b;
				circleImgColor.a = alphaValue;
				m_BigCircleImg.color = circleImgColor;
			}
			//判断图片是否得到
			if (m_SmallCircleImg)
			{
				circleImgColor.r = m_SmallCircleImg.color.r;
				circleImgColor.g = m_SmallCircleImg.color.g;
				circleImgColor.b = m_SmallCircleImg.color.b;
				circleImgColor.a = alphaValue;
				m_SmallCircleImg.color = circleImgColor;
			}
		}
		//设置摇杆缩放值
		private void SetScale(float scaleValue)
		{

		}


		/// <summary>
		/// 外部调用 RJ摇杆活动
		/// </summary>
		/// <param name="vec">移动方向</param>
		public void SetMovingJoyStick(Vector2 vec)
		{
            if(m_Director == null)
                return;
            SetDirectorActive(true);

			vec3Tmp.Set(vec.x, vec.y, 0f);

			float angleFun = Vector3.Angle(Vector3.up, vec3Tmp.normalized);
			// The y of this cross product equals vec.x, so a rightward vec gets a negative angle,
			// matching OnDrag.
			if (Vector3.Cross(Vector3.forward, vec).y > 0)
			{
				angleFun *= -1;
			}

			tempAngle.x = 0;
			tempAngle.y = 0;
			tempAngle.z = angleFun;
			m_Director.eulerAngles = tempAngle;


			SetAlpha(1.2f);

			// The knob goes to the rim whatever the length of vec.
			m_SmallCircle.anchoredPosition = m_MaxRadius * vec3Tmp.normalized;
        }

		/// <summary>
		/// 外部调用 RJ摇杆停止活动
		/// </summary>
		public void SetDirector()
		{
            // m_DirectorGo is set in Start, so calls before Start do nothing.
            if (m_Director == null || m_DirectorGo == null)
                return;
            SetDirectorActive(false);
			SetAlpha(0.5f);
            m_SmallCircle.anchoredPosition = Vector2.zero;
		}

        //GameObject.SetActive比较耗cpu,尽量避免重复执行
        private void SetDirectorActive(bool value)
        {
            if (m_DirectorGoActive == value)
            {
                return;
            }
            if (m_DirectorGo)
            {
                m_DirectorGo.SetActive(value);
                m_DirectorGoActive = value;
            }
        }

    }
}
