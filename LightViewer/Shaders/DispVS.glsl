#version 330
// LWFastviewer の点群表示用頂点シェーダ
// vertex_xyzi.w = 反射強度 + (エコー-1)*256 + (レイヤー-1)*1024 + GNSS品質*4096 + 時間区分番号*32768
in vec4 vertex_xyzi;
uniform mat4 modelMat;	//モデルビュー行列
uniform mat4 viewMat;	//ビュー行列
uniform mat4 projMat;	//プロジェクション行列
uniform float zMaxColor;
uniform float zMinColor;
uniform float colorMode;	//0:単色 1:高さ 2:反射強度 3,7:時間区分 4:GNSS品質 5:エコー 6:レイヤー
uniform vec3 altColors[256];
uniform vec3 groups_colors[64];
uniform float visibleflags[64];
uniform float minIntencity;
uniform float maxIntencity;
out vec4 fragment_color;
out float visible;
const vec3 qualityColors[7] = vec3[7](vec3(0,1,0), vec3(0,1,1), vec3(0,0,1), vec3(0.5,0,0.5), vec3(1,0,1), vec3(1,0,0), vec3(0.25,0.25,0.25));
const vec3 echoLayerColors[4] = vec3[4](vec3(1,0.25,0.25), vec3(1,1,0), vec3(0,0,1), vec3(0.25,1,0.25));
void main(){
	gl_Position=projMat*viewMat*modelMat*vec4(vertex_xyzi.xyz,1);
	int attr = int(vertex_xyzi.w + 0.5);
	float ref = float(attr & 255);
	int echo = (attr >> 8) & 3;
	int layer = (attr >> 10) & 3;
	int quality = (attr >> 12) & 7;
	quality = (quality >= 1 && quality <= 6) ? quality - 1 : 6;	//品質1〜6、それ以外は7番目(灰色)
	int group = (attr >> 15) & 31;
	int mode = int(colorMode + 0.5);
	visible = 1.0;
	fragment_color = vec4(1.0, 1.0, 1.0, 1.0);
	if(mode == 1){
		float t = clamp((vertex_xyzi.z - zMinColor) / max(zMaxColor - zMinColor, 0.0001), 0.0, 1.0);
		fragment_color = vec4(altColors[int(t * 255.0)], 1.0);
	}else if(mode == 2){
		float t = clamp((ref - minIntencity) / max(maxIntencity - minIntencity, 1.0), 0.0, 1.0);
		fragment_color = vec4(t, t, t, 1.0);
	}else if(mode == 3 || mode == 7){
		fragment_color = vec4(groups_colors[group], 1.0);
		visible = visibleflags[group];
	}else if(mode == 4){
		fragment_color = vec4(qualityColors[quality], 1.0);
		visible = visibleflags[quality];
	}else if(mode == 5){
		fragment_color = vec4(echoLayerColors[echo], 1.0);
		visible = visibleflags[echo];
	}else if(mode == 6){
		fragment_color = vec4(echoLayerColors[layer], 1.0);
		visible = visibleflags[layer];
	}
}
