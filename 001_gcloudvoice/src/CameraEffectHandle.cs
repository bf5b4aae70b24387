/*
 * Console command that drives the UI camera's post-processing components. One parameter toggles
 * the grey or blood effect, and two parameters either switch blur on or off or set one blur
 * setting. Keywords match case-insensitively, and unknown keywords or other parameter counts
 * change nothing.
 */
using UnityEngine;

/// <summary>
/// 后处理
/// </summary>
public class CameraEffectHandle : CommandHandle
{
	public void Exec(string[] parmList)
	{
		UICameraEffect_Blur blur = GlobalGameObject.Instance.UICamera.GetComponent<UICameraEffect_Blur>();
		UICameraEffect_Grey grey = GlobalGameObject.Instance.UICamera.GetComponent<UICameraEffect_Grey>();
		UICameraEffect_Blood blood = GlobalGameObject.Instance.UICamera.GetComponent<UICameraEffect_Blood>();

		if( parmList.Length == 1)
		{
			if( parmList[0].ToLower() == "grey")
			{
				grey.enabled = !grey.enabled;
			}

			if( parmList[0].ToLower() == "blood")
			{
				blood.enabled = !blood.enabled;
			}
		}

		if( parmList.Length == 2)
		{
			if( parmList[0].ToLower() == "enable")
			{
				if( parmList[1].ToLower() == "true")
				{
					blur.enabled = true;
				}

				if( parmList[1].ToLower() == "false")
				{
					blur.enabled = false;
				}
			}

			if( parmList[0].ToLower() == "shiness")
			{
				// Shiness is stored without clamping, and Convert.ToSingle parses with the current
				// culture's decimal separator.
				float value = System.Convert.ToSingle(parmList[1]);
				blur.blurShiness = value;
			}

			if( parmList[0].ToLower() == "iter")
			{
				// Clamped to 1..4, so "iter 9" stores 4 and "iter 0" stores 1.
				int value = Mathf.Clamp( System.Convert.ToInt32(parmList[1]) , 1 , 4);
				blur.blurIterations = value;
			}

			if( parmList[0].ToLower() == "size")
			{
				// Clamped to 0..5, so "size 7.5" stores 5.
				float value = Mathf.Clamp( System.Convert.ToSingle(parmList[1]), 0 , 5);
				blur.blurSize = value;
			}
		}
	}
}
