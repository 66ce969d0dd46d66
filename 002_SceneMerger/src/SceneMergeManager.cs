/*
 * Collects the active, readable meshes under the child named Scene and rebuilds them as merged,
 * atlased meshes. PrePass walks the hierarchy with FirstPass and turns each textured material slot
 * into a SubMesh registered with the TextureMerger. CreateAreas then sorts these into a grid of
 * Areas, batches and same-mesh lists. Start runs MergeScene, which hands the atlas to the
 * TextureMerger, merges each area under this object and destroys Scene. MergeScene uses the areas
 * and TextureMerger that PrePass leaves in fields, so PrePass has to run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SceneMerger
{
	public class SceneMergeManager : MonoBehaviour
	{
		public int areaWidth = 50;
		public int areaHeight = 50;
		public int textureWidth = 2048;
		public int textureHeight = 2048;
		public List<Material> materials = new List<Material>();

		public Area[] areas;
		public TextureMerger textureMerger;
		public Texture2D textureMerged;
		/// <summary>
		/// World bounds widened by FirstPass; they start at zero and are only widened, so the
		/// origin always lies inside the grid.
		/// </summary>
		private Vector3 sizeMax;
		private Vector3 sizeMin;

		public Material FindMaterial(string name)
		{
			return materials.Find(mat => mat.name == name);
		}

		public void AddMaterial(Material mat)
		{
			materials.Add(mat);
		}

		IEnumerator MergeTexture(Texture2D textureDest, TextureMerger textureMerger)
		{
			yield return textureMerger.MergeTexture(textureDest);
		}

		void CreateAreas(Texture textureOut, List<SubMesh> objectList, out Area[] areas, int areaWidth, int areaHeight, Vector3 minSize, Vector3 maxSize)
		{
			// Grid counts along X and Z: bounds from -10 to 95 with width 50 give (int)(105 / 50)
			// + 1 = 3 columns.
			int countX = (int)((maxSize.x - minSize.x) / areaWidth) + 1;
			int countZ = (int)((maxSize.z - minSize.z) / areaHeight) + 1;

			areas = new Area[countX * countZ];
			for (int i = 0; i < objectList.Count; i++)
			{
				SubMesh subMesh = objectList[i];
				Mesh mesh = subMesh.mesh;

				// Each submesh goes to the cell holding its mesh bounds' center in world space,
				// clamped into the grid.
				Vector3 worldOffset = (subMesh.localToWorld.MultiplyPoint(mesh.bounds.center));

				int areaIndexX = (int)((worldOffset.x - minSize.x) / areaWidth);
				if (areaIndexX < 0)
				{
					areaIndexX = 0;
				}
				if (areaIndexX >= countX)
				{
					areaIndexX = countX - 1;
				}

				int areaIndexZ = (int)((worldOffset.z - minSize.z) / areaHeight);
				if (areaIndexZ < 0)
				{
					areaIndexZ = 0;
				}
				if (areaIndexZ >= countZ)
				{
					areaIndexZ = countZ - 1;
				}

				// Cells are laid out with index x * countZ + z; cells that receive no submesh stay
				// null.
				Area area = areas[areaIndexX * countZ + areaIndexZ];
				if (area == null)
				{
					area = ScriptableObject.CreateInstance<Area>();
					areas[areaIndexX * countZ + areaIndexZ] = area;
				}

				Batch batch;
				// Submeshes that share shader, color presence and lightmap index share a batch,
				// and so end up in one merged mesh per area.
				string batchName = subMesh.material.shader.name;
				if (mesh.colors.Length != 0)
				{
					batchName += "_c";
				}
				batchName += "_" + subMesh.lightmapIndex;

				batch = area.FindBatch(batchName);
				if (batch == null)
				{
					batch = ScriptableObject.CreateInstance<Batch>();
					batch.name = batchName;
					// Materials are shared across areas by name; a missing one is cloned once and
					// kept in materials for later batches.
					batch.material = FindMaterial(subMesh.material.name);
					if (batch.material == null)
					{
						batch.material = Object.Instantiate(subMesh.material);
						batch.material.name = subMesh.material.name;
						materials.Add(batch.material);
					}
					batch.lightmapIndex = subMesh.lightmapIndex;
					area.batches.Add(batch);
				}

				// Repeated placements of the same mesh gather in one list.
				SubMeshList meshList = batch.FindMesh(mesh);
				if (meshList == null)
				{
					meshList = ScriptableObject.CreateInstance<SubMeshList>();
					batch.meshList.Add(meshList);
				}

				meshList.Add(subMesh);
			}
		}

		SubMesh[] MakeMeshInfo(Transform transform, Mesh mesh, MeshRenderer render, Material[] materials, TextureMerger textureMerger)
		{
			List<SubMesh> meshInfoList = new List<SubMesh>();

			// Material slot i is paired with submesh index i of the mesh.
			for (int i = 0; i < materials.Length; i++)
			{
				Texture2D tex = materials[i].mainTexture as Texture2D;
				if (tex)
				{
					Vector2 uvMin = new Vector2(1.0f, 1.0f);
					Vector2 uvMax = new Vector2(0.0f, 0.0f);
					// Bounding box of the UVs this submesh uses, so that only that part of the
					// texture is cut out.
					foreach (int index in mesh.GetIndices(i))
					{
						uvMin = Vector2.Min(uvMin, mesh.uv[index]);
						uvMax = Vector2.Max(uvMax, mesh.uv[index]);
					}

					// A 0.1 margin outside 0..1 is tolerated; UVs reaching further skip this slot.
					if (uvMin.x < -0.1 || uvMin.y < -0.1 || uvMax.x > 1.1 || uvMax.y > 1.1)
					{
						Debug.LogError(string.Format("mesh: {0} UV is not in rang [0,1]", mesh.name));
						continue;
					}

					uvMin.x *= materials[i].mainTextureScale.x;
					uvMin.y *= materials[i].mainTextureScale.y;
					uvMax.x *= materials[i].mainTextureScale.x;	
					uvMax.y *= materials[i].mainTextureScale.y;

					uvMin.x += materials[i].mainTextureOffset.x;
					uvMin.y += materials[i].mainTextureOffset.y;
					uvMax.x += materials[i].mainTextureOffset.x;
					uvMax.y += materials[i].mainTextureOffset.y;

					// Convert to pixels: UVs 0.25..0.75 with scale 1 and offset 0 on a texture 256
					// wide give rect x 64 and width 128.
					uvMin.x *= tex.width;
					uvMin.y *= tex.height;
					uvMax.x *= tex.width;
					uvMax.y *= tex.height;

					TextureArea textureArea = ScriptableObject.CreateInstance<TextureArea>();

					textureArea.InitTextureArea(tex, new Rect(uvMin, uvMax - uvMin));

					SubMesh meshInfo = ScriptableObject.CreateInstance<SubMesh>();

					meshInfo.mesh = mesh;
					meshInfo.lightmapIndex = render.lightmapIndex;
					meshInfo.lightmapScaleOffset = render.lightmapScaleOffset;
					meshInfo.localToWorld = transform.localToWorldMatrix;
					meshInfo.textureArea = textureArea;
					meshInfo.material = materials[i];
					textureArea.AddMeshInfo(meshInfo);

					textureMerger.AddTextureArea(textureArea);
					meshInfo.indices = mesh.GetIndices(i);

					meshInfoList.Add(meshInfo);
				}
				else
				{
					Debug.LogError("material has no texture");
				}
			}

			return meshInfoList.ToArray();
		}

		void FirstPass(GameObject node, List<SubMesh> objectList, TextureMerger textureMerger, ref Vector3 minSize, ref Vector3 maxSize)
		{
			// Walks the children depth first; the root itself is not examined, and an inactive
			// child's whole subtree is skipped.
			for (int i = 0; i < node.transform.childCount; i++)
			{
				GameObject child = node.transform.GetChild(i).gameObject;
				if (child.activeSelf == false)
					continue;

				MeshRenderer meshRender = child.GetComponent<MeshRenderer>();
				MeshFilter meshFilter = child.GetComponent<MeshFilter>();
				if (meshFilter && meshRender)
				{
					Mesh mesh = meshFilter.sharedMesh;
					if (mesh && mesh.isReadable)
					{
						minSize = Vector3.Min(child.transform.TransformPoint(mesh.bounds.min), minSize);
						maxSize = Vector3.Max(child.transform.TransformPoint(mesh.bounds.max), maxSize);

						objectList.AddRange(MakeMeshInfo(child.transform, mesh, meshRender, meshRender.sharedMaterials, textureMerger));
					}
					else
					{
						Debug.Log(string.Format("mesh of:{0} is null or is not readable", child.name));
					}
				}
				else
				{
					Debug.Log(string.Format("object:{0} has no MeshFilter or MeshRender", child.name));
				}

				// Recurses even when this child had no usable mesh.
				FirstPass(child, objectList, textureMerger, ref minSize, ref maxSize);
			}
		}

		void Start()
		{
			StartCoroutine(this.MergeScene());
		}

		static bool isFirst = true;
		void Update()
		{
			if (isFirst)
			{
				isFirst = false;
			}
		}

		public void PrePass()
		{
			this.textureMerged = null;

			List<SubMesh> objectList = new List<SubMesh>();
			this.textureMerger = ScriptableObject.CreateInstance<TextureMerger>();
			this.textureMerger.InitTextureMerger(new Vector2(this.textureWidth, this.textureHeight));

			Transform sceneTransform = transform.FindChild("Scene");
			GameObject scene = sceneTransform ? sceneTransform.gameObject : null;
			if (scene)
			{
				this.FirstPass(scene, objectList, this.textureMerger, ref this.sizeMin, ref this.sizeMax);

				this.CreateAreas(this.textureMerged, objectList, out this.areas, this.areaWidth, this.areaHeight, this.sizeMin, this.sizeMax);

				this.textureMerger.PrePass();
			}
			else
			{
				Debug.LogError("请创建Scene节点，并将需要合并的对象放在Scene节点下");
			}
		}

		public IEnumerator MergeScene()
		{
			// The atlas size comes from textureWidth and textureHeight, and the texture goes to
			// the TextureMerger before any area merge uses it.
			this.textureMerged = new Texture2D(this.textureWidth, this.textureHeight);
			yield return this.MergeTexture(this.textureMerged, this.textureMerger);

			yield return this.MergeAreas(this.textureMerged, this.areas, this.gameObject);

			Transform sceneTransform = transform.FindChild("Scene");
			GameObject scene = sceneTransform ? sceneTransform.gameObject : null;
			if (scene)
			{
				// Removes the source objects, while the merged results stay under this object.
				Destroy(scene);
			}

			yield return null;
		}

		System.Collections.IEnumerator MergeAreas(Texture texture, Area[] areas, GameObject destNode)
		{
			foreach (var area in areas)
			{
				// Grid cells that received no submeshes are null.
				if (area != null)
				{
					GameObject areaObj = new GameObject("area");
					areaObj.transform.SetParent(destNode.transform);
					yield return area.Merge(texture, areaObj);
				}
			}

			yield return null;
		}

	}
}
