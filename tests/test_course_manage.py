import re
import uuid

import requests

SITE = 'http://127.0.0.1:8080'
PAGE = SITE + '/Admin/CourceManage.aspx'
COURSE = uuid.uuid4().hex[:8]
session = requests.Session()
session.get(SITE + '/login.aspx')


def post(html=None, files=None, **fields):
    html = html or session.get(PAGE).content.decode()
    data = dict(re.findall(r'id="(__\w+)" value="([^"]*)"', html), **fields)
    return session.post(PAGE, data, files=files).content.decode()


def browse(button=None):
    html = post(__EVENTTARGET='ddlCollege', ddlCollege='2')
    return post(html, **{re.findall(r'name="(\S+\$%s)"' % button, html)[-1]: ''}) if button else html


def test_sign_in_gate():
    assert requests.get(PAGE, allow_redirects=False).headers['Location'] == '/login.aspx'


def test_browse_shows_majors_of_college():
    assert 'value="21">英语' in browse()


def test_add_course_with_image():
    html = post(post(__EVENTTARGET='ddlNewCollege', ddlNewCollege='2'), {'upLoadNewImage': ('a.png', b'png')},
                hbtnNewCourse='', txtCourseID=COURSE, txtCourseName='阅读', txtCredit='2')
    assert "pageload();msg('添加成功！')" in html
    assert session.get(SITE + '/Images/CourseImages/%s.png' % COURSE).content == b'png'


def test_edit_course():
    html = browse('btnEdit')
    assert "showEdit('%s' , '阅读' , '2' , '' , '2' , '21' , '必修')" % COURSE in html
    assert "msg('修改成功！')" in post(html, hbtnEdit='', txtEditCourseID=COURSE, txtEditCourseName='写作', txtEditCredit='2')
    assert re.search('<td>写作</td>.*<td>Images/CourseImages/%s.png<' % COURSE, browse())
    assert "msg('修改失败！')" in post(html, hbtnEdit='', txtEditCredit='两')


def test_delete_course():
    assert '<td>%s<' % COURSE not in browse('btnDelete')
