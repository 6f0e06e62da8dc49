/*
 * Scrolls the main texture of the renderer's material by adding speed times elapsed time to its UV
 * offset on each managed update. Start applies the tiling and precomputes where scrolling stops,
 * and clears enabled if there is no renderer, material or _MainTex. With bRepeat off, a separate
 * progress value tracks the scroll within 0..1; once it leaves that range, the offset snaps to an
 * end value and enabled is cleared.
 */
using UnityEngine;

public class UtUvAnimation : PO.ManagedMonoBehaviour
{
	public float ScrollSpeedX = 1.0f;
	public float ScrollSpeedY = 0.0f;
	public float TilingX = 1.0f;
	public float TilingY = 1.0f;

	public float OffsetX = 0.0f;
	public float OffsetY = 0.0f;

	public bool bRepeat = true;
	// Uses your renderer material's main texture intead of specifiying one ourself.
	protected Vector3 originalScale_;
	protected Vector2 originalTiling_;
	protected Vector2 endOffset_;
	protected Vector2 repeatOffset_;
	protected Renderer renderer_;
	bool		_hasMaintexture;

	public UtUvAnimation() : base(PO.UpdateType.Update)
	{

	}

	protected override void Start()
	{
        base.Start();

		renderer_ = GetComponent<Renderer>();
		if(renderer_ == null || renderer_.sharedMaterial == null) {
    		this.enabled = false;
			_hasMaintexture = false;
    		return ;
        }

		_hasMaintexture = renderer_.sharedMaterial.HasProperty("_MainTex");
		if(!_hasMaintexture) {
			this.enabled = false;
			return;
		}

        originalScale_ = transform.lossyScale;
		// In Unity, renderer.material returns a per-renderer instance, so tiling and offset
		// changes here leave the shared material untouched.
		renderer_.material.mainTextureScale = new Vector2(TilingX, TilingY);
		//  offset 값 범위 지정 
		float vOffset = OffsetX + TilingX;
		// Casting to int truncates toward zero, so this keeps the fractional part and a negative
		// result is lifted by 1 into 0..1; e.g. OffsetX -1.3 with TilingX 0 gives -0.3, then 0.7.
		repeatOffset_.x = vOffset - (int)vOffset;
		if(repeatOffset_.x < 0.0f)
			repeatOffset_.x += 1.0f;

		vOffset = OffsetY + TilingY;
		repeatOffset_.y = vOffset - (int)vOffset;
		if(repeatOffset_.y < 0.0f)
			repeatOffset_.y += 1.0f;

		// One minus the fractional part of the tiling, wrapped the same way; e.g. TilingX 1.25
		// gives 0.75, and a whole-number tiling gives 1.
		endOffset_.x = 1.0f - (TilingX - (int)TilingX + (((TilingX-(int)TilingX)<0)?1:0));
		endOffset_.y = 1.0f - (TilingY - (int)TilingY + (((TilingY-(int)TilingY)<0)?1:0));
	}

	//  전체 흐름의 속도값참조해서 텍스쳐 오프셋값 업데이트
	public override void update(float elapsed_time)
	{
		if(!_hasMaintexture || renderer_ == null || renderer_.sharedMaterial == null) {
    		return;
        }
		//per-1초.
		OffsetX = OffsetX + elapsed_time * ScrollSpeedX;
		OffsetY = OffsetY + elapsed_time * ScrollSpeedY;

		if(!bRepeat)
		{
			// This progress runs alongside OffsetX; leaving 0..1 in either direction pins the
			// offset to endOffset_ and clears enabled.
			repeatOffset_.x = repeatOffset_.x + elapsed_time * ScrollSpeedX;
			if( repeatOffset_.x < 0.0f  || repeatOffset_.x > 1.0f   ) 
			{
				OffsetX = endOffset_.x;
				this.enabled = false;
			}
			repeatOffset_.y = repeatOffset_.y + elapsed_time * ScrollSpeedY;
			if( repeatOffset_.y < 0.0f  || repeatOffset_.y > 1.0f   ) 
			{
				OffsetY = endOffset_.y;
				this.enabled = false;
			}
		}
		renderer_.material.mainTextureOffset = new Vector2(OffsetX, OffsetY);
	}
}
