/*
 * Gives a renderer its own material instance and undoes that on dispose, putting the saved shared
 * material back and destroying the instance.
 */
using UnityEngine;

namespace Unique
{
	public class MaterialSitter : Disposable
	{
		public MaterialSitter(Renderer renderer)
		{
			if(null == renderer)
			{
				throw new System.ArgumentNullException("renderer is null");
			}
			// Must be read before renderer.material, because that access gives the renderer its
			// own copy and sharedMaterial would then return the copy.
			_sharedMaterial = renderer.sharedMaterial;
			_material = renderer.material;
			_renderer = renderer;
		}

		public Material GetMaterial()
		{
			return _material;
		}

		//- - - - - - - - - - overrides - - - - - - - - - -
		protected override void _DoDispose(bool isManualDisposing)
		{
			if(null != _renderer)
			{
				_renderer.material = _sharedMaterial;
				_renderer = null;
			}

			// indecated: 不释放的话会在界面销毁时，被警告。
			// Console.Warning: GameObject has been destroyed but its asset wasn't unloaded
			Object.Destroy(_material);
		}

		//- - - - - - - - - - declaration - - - - - - - - - -
		private Renderer _renderer;
		private Material _material;
		private Material _sharedMaterial;
	}
}
