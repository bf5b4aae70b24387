/// <summary>
/// Holds an integer degree angle kept between -180 and just under 180: the int constructor, the
/// Value setter and SetValue all fold through Normalize(ref int). Static overloads fold float and
/// ViFactor values the same way.
/// </summary>
public struct ViAngle {
	private int _value;

	public ViAngle(ViAngle rAngle) {
		_value = rAngle.Value;
	}

	public ViAngle(int degree) {
		_value = degree;
		Normalize();
	}

	public int Value {
		get { return _value; }
		set {
			_value = value;
			Normalize();
		}
	}

	public void SetValue(int value) {
		_value = value;
		Normalize();
	}

	/// <summary>
	/// Angles beyond threePi are reduced by a turn count computed in float, and a zero den only
	/// logs a notice before going on.
	/// </summary>
	public static void Normalize(ref ViFactor angle) {
		if (angle >= ViFactor.pi) {
			if (angle > ViFactor.threePi) {
				if (angle.den == 0)
				{
					ViDebuger.Notice("den == 0");
				}
				int div = (int)(((float)angle.single + ViMathDefine.PI) / ViMathDefine.PI_X2);
				angle -= new ViFactor(div * 6283, 1000);
			}
			else
			{
				angle -= ViFactor.twoPi;
			}
		} else if (angle < -ViFactor.pi) {
			if (angle < -ViFactor.threePi) {
				int div = (int)(((float)angle.single - ViMathDefine.PI) / ViMathDefine.PI_X2);
				angle -= new ViFactor(div * 6283, 1000);
			}
			else
			{
				angle += ViFactor.twoPi;
			}
		}
	}

	/// <summary>
	/// Up to 540, one subtraction is enough. Beyond it, whole turns are removed: 600 gives
	/// (780/360)*360=720, so -120, and -600 gives (-779/360)*360=-720, so 120.
	/// </summary>
	public static void Normalize(ref int degree) {
		if (degree >= 180) {
			if(degree > 540) {
				degree = degree - ((degree + 180) / 360 * 360);
			}
			else{
				degree = degree - 360;
			}
		}
		else if (degree < -180) {
			if (degree < -540) {
				degree = degree - ((degree - 179) / 360 * 360);
			} else {
				degree = degree + 360;
			}
		}
	}

	public static void Normalize(ref float angle) {
		if (angle >= ViMathDefine.PI) {
			if (angle > ViMathDefine.PI_X3) {
				angle = angle - (int)((angle + ViMathDefine.PI) / ViMathDefine.PI_X2) * ViMathDefine.PI_X2;
			} else {
				angle = angle - ViMathDefine.PI_X2;
			}
		} else if (angle < -ViMathDefine.PI) {
			if (angle < -ViMathDefine.PI_X3) {
				angle = angle - (int)((angle - ViMathDefine.PI) / ViMathDefine.PI_X2) * ViMathDefine.PI_X2;
			} else {
				angle = angle + ViMathDefine.PI_X2;
			}
		}
	}

	/// <summary>
	/// Both ends are inclusive. When kLeft exceeds kRight, the range wraps across ±180, so
	/// 170..-170 contains 175 and -175 but not 0.
	/// </summary>
	public bool IsBetween(ViAngle kLeft, ViAngle kRight) {
		if(kLeft.Value <= kRight.Value)
			return kLeft.Value <= Value && Value <= kRight.Value;
		return kLeft.Value <= Value || Value <= kRight.Value;
	}

	private void Normalize() {
		Normalize (ref _value);
	}
}
