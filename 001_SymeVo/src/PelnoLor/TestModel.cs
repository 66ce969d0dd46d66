/*
 * Stress-test controller for spawned characters. Button handlers instantiate copies of three
 * prefabs, or a random one of them, at points around a fixed centre and keep them in a list. Other
 * handlers remove one copy at random or all of them, and the count label is refreshed after each
 * change. Start labels three child buttons with the prefab names and builds the pool used for
 * random spawns. Each frame, any spawned model whose Animator is in "AttackIdle" on layer 0 is
 * sent to a randomly chosen clip from its controller.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace PelnoLor
{
    public class TestModel : MonoBehaviour
    {
        public GameObject parentGameObject;
        public GameObject model1;
        public GameObject model2;
        public GameObject model4;
        public Text text;

        private List<GameObject> models = new List<GameObject>();
        private GameObject m_model;
        private GameObject[] types = null;

        public static bool enableAnim = false;

        void Start()
        {
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }

            // Children 1, 2 and 4 of this object must each contain a Text. Their labels show which
            // prefab the matching button spawns.
            gameObject.transform.GetChild(1).gameObject.GetComponentInChildren<Text>().text = model1.name;
            gameObject.transform.GetChild(2).gameObject.GetComponentInChildren<Text>().text = model2.name;
            gameObject.transform.GetChild(4).gameObject.GetComponentInChildren<Text>().text = model4.name;

            // types is filled here, so OnClickAdd depends on Start having run.
            types = new GameObject[] { model1, model2, model4 };
        }

        void Update()
        {
            if (models.Count > 0)
            {
                for (int i = 0; i < models.Count; i++)
                {
                    GameObject go = models[i];
                    Animator animator = go.GetComponent<Animator>();
                    if (animator.GetCurrentAnimatorStateInfo(0).IsName("AttackIdle"))
                    {
                        //随机播放个动画
                        RuntimeAnimatorController ac = animator.runtimeAnimatorController;
                        AnimationClip[] acs = ac.animationClips;
                        // The integer overload of Random.Range excludes its upper bound, so index
                        // runs from 0 to acs.Length - 1. Play then starts that clip's name on
                        // layer 0 at normalized time 0.
                        int index = Random.Range(0, acs.Length);
                        animator.Play(acs[index].name, 0, 0f);
                    }
                }
            }
        }

        public void OnClickModel1()
        {
            m_model = GameObject.Instantiate(model1);
            // Every spawn is placed 8 units around the same fixed centre and keeps the centre's y;
            // see RandomPostion.
            m_model.transform.position = RandomPostion(new Vector3(35.36069f, 0.9886244f, -11.36721f), 8f);
            // The Animator is switched off, so these copies are not animated by it. OnClickAdd
            // leaves it on.
            m_model.GetComponent<Animator>().enabled = false;
            models.Add(m_model);

            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        public void OnClickModel2()
        {
            m_model = GameObject.Instantiate(model2);
            m_model.transform.position = RandomPostion(new Vector3(35.36069f, 0.9886244f, -11.36721f), 8f);
            m_model.GetComponent<Animator>().enabled = false;
            models.Add(m_model);
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        public void OnClickModel4()
        {
            m_model = GameObject.Instantiate(model4);
            m_model.transform.position = RandomPostion(new Vector3(35.36069f, 0.9886244f, -11.36721f), 8f);
            m_model.GetComponent<Animator>().enabled = false;
            models.Add(m_model);
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        public void OnClickAdd()
        {
            int index = Random.Range(0, types.Length);
            // Picks uniformly among model1, model2 and model4, with index 0 to 2.
            m_model = GameObject.Instantiate(types[index]);
            m_model.transform.position = RandomPostion(new Vector3(35.36069f, 0.9886244f, -11.36721f), 8f);
            models.Add(m_model);
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        public void OnClickMinus()
        {
            if (models.Count == 0)
            {
                return;
            }
            int index = Random.Range(0, models.Count);
            GameObject.Destroy(models[index]);
            // Destroy is deferred until the end of the frame, so models[index] still names the
            // same object when Remove takes it out of the list.
            models.Remove(models[index]);
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        public void OnClickClear()
        {
            // Walking from the last index down means each removal never shifts an element that is
            // still to be visited.
            for (int i = models.Count - 1; i >= 0; i--)
            {
                GameObject.Destroy(models[i]);
                models.Remove(models[i]);
            }
            if (models == null)
            {
                text.text = "0";
            }
            else
            {
                text.text = models.Count.ToString();
            }
        }

        //任意坐标点的位置在半径在radius的圆内
        public static Vector3 RandomPostion(Vector3 position, float radius)
        {
            // x and z add radius times the sine and cosine of the same angle to the centre, so the
            // horizontal distance from position is always exactly radius. With radius 8 and centre
            // x 35.36, x lies between 27.36 and 43.36.
            float randomAngle = UnityEngine.Random.Range(0f, 91f);
            return new Vector3()
            {
                x = Mathf.Sin(randomAngle) * radius + position.x,
                z = Mathf.Cos(randomAngle) * radius + position.z,
                y = position.y
            };
        }
    }
}
